using UnityEngine;
using System.Collections;

public class guiCreateIn : MonoBehaviour {
	private bool aa;
	/// <summary>
	/// Static, so every crafting button shares one selected recipe.
	/// </summary>
	private static int bb;
	public GameObject iN;


	private float i;
	// Use this for initialization
	
	void Start () {
		iN = GameObject.FindGameObjectWithTag ("nguiCamera").gameObject;

	}
	
	// Update is called once per frame
	void Update () {

		// Once any button is pressed, aa stays true, so iNB is refreshed once a second from then
		// on.
		if(aa){
			i += Time.deltaTime;
			if(i >= 1){
				i = 0;
				StartCoroutine(aaa());
			}
		}
	}

	void OnPress(bool p){
		if(p){
			if(gameObject.tag == "nguiCreate1"){
				bb = 1;
				aa = true;
			}
			if(gameObject.tag == "nguiCreate2"){
				bb = 2;
				aa = true;
			}
			if(gameObject.tag == "nguiCreate3"){
				bb = 3;
				aa = true;
			}
		}else{
			// Release sets 0, which hides all three iNB panels at the next tick.
			bb = 0;

		}
	}

	IEnumerator aaa(){
		switch(bb){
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
