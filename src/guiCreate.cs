/*
 * On every physics step, unlocks a recipe when both of its ingredient counts are at least 1. This
 * code only ever sets the CreateOpen flags to 1 and never clears them.
 */
using UnityEngine;

public class guiCreate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		int Water = PlayerPrefs.GetInt("Water");
		int SmartMao = PlayerPrefs.GetInt("SmartMao");
		int Skin = PlayerPrefs.GetInt("Skin");
		int Mao = PlayerPrefs.GetInt("Mao");
		int Grem = PlayerPrefs.GetInt("Grem");
		if(Skin >= 1 && Mao >= 1){
			PlayerPrefs.SetInt("CreateOpen1",1);
		}
		if(Water >= 1 && SmartMao >= 1){
			PlayerPrefs.SetInt("CreateOpen2",1);
		}
		if(Grem >= 1 && Skin >= 1){
			PlayerPrefs.SetInt("CreateOpen3",1);
		}
	}
}
