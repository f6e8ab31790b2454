/*
 * Tutorial pages. Start stops game time, Update shows the page sprite that matches oopsNUM, and
 * each click on nguioops1 moves on one page.
 */
using UnityEngine;

public class guiOOPSfirst : MonoBehaviour {
	private int oopsNUM;
	public UISprite thisbox;
	public GameObject box;
	public GameObject box2;
	// Use this for initialization
	void Start () {
		Time.timeScale = 0;
	}
	
	// Update is called once per frame
	void Update () {
		switch(oopsNUM){
		case 0:
			thisbox.spriteName = "1oops";
			break;
		case 1:
			thisbox.spriteName = "2oops";
			break;
		case 2:
			thisbox.spriteName = "3oops";
			break;
		}
	}
	void OnClick(){
		if(Input.GetMouseButtonUp(0)){
			if(gameObject.tag == "nguioops1"){
				oopsNUM ++;
				// After the third click, time resumes and both boxes are hidden. oopsNUM stays at
				// 3, which has no case in Update, so "3oops" stays shown.
				if(oopsNUM >= 3){
					Time.timeScale = 1;
					oopsNUM = 3;
					box.SetActive(false);
					box2.SetActive(false);
				}
			}
		}
	}
}
