using UnityEngine;
using System.Collections;

public class guiCreateIn : MonoBehaviour {
	private bool pressed;
	/// <summary>
	/// Static, so every crafting button shares one selected recipe.
	/// </summary>
	private static int recipe;
	public GameObject iN;


	private float elapsed;
	// Use this for initialization
	
	void Start () {
		iN = GameObject.FindGameObjectWithTag ("nguiCamera");

	}
	
	// Update is called once per frame
	void Update () {

		// Once any button is pressed, pressed stays true, so iNB is refreshed once a second from then
		// on.
		if(pressed){
			elapsed += Time.deltaTime;
			if(elapsed >= 1){
				elapsed = 0;
				StartCoroutine(showRecipe());
			}
		}
	}

	void OnPress(bool p){
		if(p){
			if(gameObject.tag == "nguiCreate1"){
				recipe = 1;
				pressed = true;
			}
			if(gameObject.tag == "nguiCreate2"){
				recipe = 2;
				pressed = true;
			}
			if(gameObject.tag == "nguiCreate3"){
				recipe = 3;
				pressed = true;
			}
		}else{
			// Release sets 0, which hides all three iNB panels at the next tick.
			recipe = 0;

		}
	}

	IEnumerator showRecipe(){
		switch(recipe){
		case 0:
			iN.GetComponent<guilist>().iNB[0].SetActive(false);
			iN.GetComponent<guilist>().iNB[1].SetActive(false);
			iN.GetComponent<guilist>().iNB[2].SetActive(false);
			break;
		case 1:
			iN.GetComponent<guilist>().iNB[0].SetActive(true);
			break;
		case 2:
			iN.GetComponent<guilist>().iNB[1].SetActive(true);
			break;
		case 3:
			iN.GetComponent<guilist>().iNB[2].SetActive(true);
			break;
		}
		yield return null;
	}
}
