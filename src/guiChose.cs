/*
 * Buttons on the level-select screen: back loads scene 0, go loads scene 2, and two arrows step
 * PlayerPrefs "Level" up or down.
 */
using UnityEngine;

public class guiChose : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick(){
		if(Input.GetMouseButtonUp(0)){
			if(gameObject.tag == "nguiChoBack"){
				Application.LoadLevel(0);
			}
			if(gameObject.tag == "nguiChoGo"){
				Application.LoadLevel(2);
			}
			if(gameObject.tag == "nguinextchoose1"){
				int a = PlayerPrefs.GetInt("Level");
				a++;
				// Both arrows keep Level between 0 and 2 inclusive. guiChosepic draws the
				// selection from it.
				if(a > 2){
					a = 2;
				}
				if(a < 0){
					a = 0;
				}
				PlayerPrefs.SetInt("Level",a);
			}
			if(gameObject.tag == "nguinextchoose2"){
				int a = PlayerPrefs.GetInt("Level");
				a--;
				if(a > 2){
					a = 2;
				}
				if(a < 0){
					a = 0;
				}
				PlayerPrefs.SetInt("Level",a);
			}
		}
	}
}
