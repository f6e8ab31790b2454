/*
 * Makes a pickup that the player collects by standing in its trigger after growplant has set
 * canbeget from a click. Once both tuch and canbeget hold, OnTriggerStay applies an effect by tag.
 * skin, mao, xxx and smart raise PlayerPrefs counters capped at 9 and add 5 to the guiPic meter,
 * while ant and waterrr set a flag on playerAI. getitem holds eat while it waits, so repeated
 * trigger calls don't pay out twice.
 */
using UnityEngine;
using System.Collections;

public class itemget : MonoBehaviour {
	public bool canbeget;
	public bool tuch;
	public bool eat;
	public GameObject playyy;

	protected Animator item_Animator;

	public GameObject nguiCam;
	private int item;
	// Use this for initialization
	void Start () {

		// Both flags start false, so nothing is collected until the player is inside the trigger
		// and a click has set canbeget.
		canbeget = false;
		tuch = false;
		playyy = GameObject.FindGameObjectWithTag("player");
		nguiCam = GameObject.FindGameObjectWithTag("nguiCamera");
		item_Animator = GetComponentInChildren<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag == "player"){
			tuch = true;

			if(canbeget && tuch)
			{
				if(gameObject.tag == "skin"){
					// item must be set before StartCoroutine, because getitem's switch runs at
					// once, up to its first yield.
					item = 0;
					if(!eat){
						StartCoroutine(getitem(0.5f));
					}
				}
				if(gameObject.tag == "ant"){
					playyy.GetComponent<playerAI>().haveant = true;
					Destroy(gameObject);
				}
				if(gameObject.tag == "mao"){
					item = 1;
					if(!eat){
						StartCoroutine(getitem(0.5f));
					}
				}
				if(gameObject.tag == "xxx"){
					item = 3;
					if(!eat){
						StartCoroutine(getitem(0.5f));
					}
				}
				// Water and ant skip getitem, so they add nothing to the meter or to PlayerPrefs.
				if(gameObject.tag == "waterrr")
				{
					playyy.GetComponent<playerAI>().havewater = true;
					StartCoroutine(item_animation(0.5f));
				}
				if(gameObject.tag == "smart"){
					// Without an ant, a smart item stays with canbeget set and is collected on a
					// later trigger call once haveant turns true.
					if(playyy.GetComponent<playerAI>().haveant)
					{
						item = 2;
						// The guard holds until item_animation destroys the item, 0.8 s on.
						if(!eat){
						StartCoroutine(getitem(0.8f));
						}
					}


				}
				
				
				
			}
		}
	}
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "player"){
			tuch = false;
		}
	}


	IEnumerator item_animation(float seconds)
	{
		Debug.Log("SS");
		item_Animator.SetBool("byebye", true);
		yield return new WaitForSeconds(seconds);
		Destroy(gameObject);
	}

	IEnumerator getitem(float seconds)
	{
		eat = true;
		switch(item)
		{
		case 0:
			int id = PlayerPrefs.GetInt("Skin");
			// Capped at 9: a stored 4 becomes 5, while a stored 9 stays 9.
			id++; 
			if(id>=9)
			{
				id=9;
			}
			PlayerPrefs.SetInt("Skin",id); 
			// Each collected item adds 5 to the meter that dou, han and heartsystem read, with no
			// upper bound set here.
			nguiCam.GetComponent<guiPic>().i = nguiCam.GetComponent<guiPic>().i + 5;
			nguiCam.GetComponent<guilist>().box[11].SetActive(true);
			// Skin is destroyed at once, without the byebye animation that the other branches play
			// through item_animation.
			Destroy(gameObject);
			break;
		case 1:         
			int id2 = PlayerPrefs.GetInt("Mao");
			id2++; 
			if(id2>=9)
			{
				id2=9;
			}
			PlayerPrefs.SetInt("Mao",id2);
			nguiCam.GetComponent<guiPic>().i = nguiCam.GetComponent<guiPic>().i + 5;
			nguiCam.GetComponent<guilist>().box[11].SetActive(true);
			StartCoroutine(item_animation(0.3f));
			break;
		case 2:   
			int id3 = PlayerPrefs.GetInt("SmartMao");
			Debug.Log("A+" + id3);
			id3++; 
			Debug.Log("AA+" + id3);
			if(id3>=9)
			{
				id3=9;
			}
			PlayerPrefs.SetInt("SmartMao",id3); 
			
			// A smart item also raises Water by one, with the same cap of 9.
			id3 = PlayerPrefs.GetInt("Water");
			nguiCam.GetComponent<guiPic>().i = nguiCam.GetComponent<guiPic>().i + 5;
			nguiCam.GetComponent<guilist>().box[11].SetActive(true);
			id3++; 
			if(id3>=9)
			{
				id3=9;
			}
			PlayerPrefs.SetInt("Water",id3);
			StartCoroutine(item_animation(0.8f));
			break;
		case 3:
			int id4 = PlayerPrefs.GetInt("Grem");
			id4++; 
			if(id4>=9)
			{
				id4=9;
			}
			PlayerPrefs.SetInt("Grem",id4);
			nguiCam.GetComponent<guiPic>().i = nguiCam.GetComponent<guiPic>().i + 5;
			nguiCam.GetComponent<guilist>().box[11].SetActive(true);
			StartCoroutine(item_animation(0.5f));
			break;
		}
		// For mao, item_animation destroys the object after 0.3 s, before this 0.5 s wait ends, so
		// eat is still true when the item is removed.
		yield return new WaitForSeconds(seconds);
		eat = false;
	}
}
