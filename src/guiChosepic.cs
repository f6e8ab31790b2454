/*
 * On every physics step, redraws the level-select panel from PlayerPrefs "Level". It sets three
 * sprites and boxes 2 to 7 for that level, then shows or hides boxes 0 and 1 according to how many
 * levels are open.
 */
using UnityEngine;

public class guiChosepic : MonoBehaviour {
	public UISprite[] pic;
	public GameObject[] box;
	private int openLevel;
	// Use this for initialization
	void Start () {
		// OpenLevel is read only once, so a change made during this scene shows only after the
		// scene reloads.
		openLevel = PlayerPrefs.GetInt("OpenLevel");
	}
	
	void FixedUpdate () {
		int level = PlayerPrefs.GetInt("Level");
		switch(level){
		case 0:
			pic[0].spriteName = "LV1";
			pic[1].spriteName = "Stage1";
			pic[2].spriteName = "LV1";
			box[2].SetActive(false);
			box[3].SetActive(true);
			box[4].SetActive(true);
			box[5].SetActive(false);
			box[6].SetActive(true);
			box[7].SetActive(false);
			break;
		case 1:
			pic[0].spriteName = "LV1";
			pic[1].spriteName = "1-2";
			pic[2].spriteName = "LV2";
			box[2].SetActive(true);
			box[3].SetActive(false);
			box[4].SetActive(false);
			box[5].SetActive(true);
			box[6].SetActive(true);
			box[7].SetActive(false);
			break;
		case 2:
			pic[0].spriteName = "LV1";
			pic[1].spriteName = "1-3";
			pic[2].spriteName = "3";
			box[2].SetActive(true);
			box[3].SetActive(false);
			box[4].SetActive(true);
			box[5].SetActive(false);
			box[6].SetActive(false);
			box[7].SetActive(true);
			break;
		}
		// At OpenLevel 0 both boxes are hidden. At OpenLevel 1 with Level 2, and at any OpenLevel
		// other than 0 to 2, boxes 0 and 1 keep their last state.
		switch(openLevel){
		case 0:
			box[0].SetActive(false);
			box[1].SetActive(false);
			break;
		case 1:
			switch(level){
			case 0:
				box[0].SetActive(true);
				box[1].SetActive(false);
				break;
			case 1:
				box[0].SetActive(false);
				box[1].SetActive(true);
				break;
			}
			break;
		case 2:
			switch(level){
			case 0:
				box[0].SetActive(true);
				box[1].SetActive(false);
				break;
			case 1:
				box[0].SetActive(true);
				box[1].SetActive(true);
				break;
			case 2:
				box[0].SetActive(false);
				box[1].SetActive(true);
				break;
			}
			break;
		}
	}
}
