/*
 * Handles the on-screen game buttons, each picked out by its tag. OnClick covers pausing, closing
 * the tutorial panels, moving between levels and choosing a recipe. OnPress sets the direction
 * code and the held flag, and Update then starts a movement or jump coroutine on every frame the
 * button stays held. createflower keeps at most one of three recipe choices on, both in
 * PlayerPrefs and in the guilist sprites 7 to 9. The code needs an object tagged "nguiCamera" with
 * a guilist component, and a "player" object with playerAI.
 */
using UnityEngine;
using System.Collections;

public class guiBotton : MonoBehaviour {
	public guilist Guilist;
	private bool held;
	public int playerspeed = 4;
	/// <summary>
	/// Direction code set by OnPress. Codes 0 to 3 go to Move, and 4 means jump.
	/// </summary>
	private int moveMath;
	private GameObject cam;
	private int flowermath;
	/// <summary>
	/// These mirror the PlayerPrefs keys of the same names. 1 means that recipe is the one
	/// selected.
	/// </summary>
	private int trueCre;
	private int trueCre2;
	private int trueCre3;

	// Use this for initialization
	private float testtime;
	void Start () {
		// Found once here. The nguiIn_ branches, createflower and jump all reach guilist through
		// it.
		cam = GameObject.FindGameObjectWithTag ("nguiCamera");

	}
	
	// Update is called once per frame
	void Update () {
		// Move does its work before its first yield, so each held frame moves the player at once.
		// At the default playerspeed of 4, left or right covers about 4 units per second.
		if(held){
			if(moveMath <= 3){
				StartCoroutine(Move());
			}
			// A new jump coroutine starts on every held frame. testtime keeps adding up here, so
			// held turns off after about one second of holding.
			if(moveMath == 4){
				StartCoroutine (jump (0.5f));
				testtime += Time.deltaTime;
				held = testtime < 1;
			}
		}
	}
	void OnClick(){
		// Only a left-button release counts as a click.
		if(Input.GetMouseButtonUp(0)){
			int gameover = PlayerPrefs.GetInt("GameOver");
			// GameOver blocks only the branches inside this check. The Return, Exit, Options and
			// Next branches below run even after the game has ended.
			if(gameover == 0){
				if(gameObject.tag == "nguiIn_1"){
					Time.timeScale = 1;
					PlayerPrefs.SetInt("FirstDo",1);
					gameObject.SetActive (false);
					cam.GetComponent<guilist>().box[17].SetActive(false);
				}
				if(gameObject.tag == "nguiIn_2"){
					Time.timeScale = 1;
					PlayerPrefs.SetInt("FirstHeart",1);
					cam.GetComponent<guilist>().box[17].SetActive(false);
					gameObject.SetActive (false);
				}
				if(gameObject.tag == "nguiIn_3"){
					Time.timeScale = 1;
					cam.GetComponent<guilist>().box[17].SetActive(false);
					gameObject.SetActive (false);
				}
				if(gameObject.tag == "nguiBagstop"){
					// paused is read once, so setting "Time" to 1 in the first branch does not
					// also fire the second branch on the same click. Any stored value other than 0
					// or 1 does nothing.
					int paused = PlayerPrefs.GetInt("Time");
					if(paused == 0){
						PlayerPrefs.SetInt("Time",1);
						Time.timeScale = 0;
						Guilist.box[0].SetActive(true);
					Guilist.box[17].SetActive(true);
					}
					if(paused == 1){
						PlayerPrefs.SetInt("Time",0);
						Time.timeScale = 1;
						Guilist.box[0].SetActive(false);
						Guilist.box[17].SetActive(false);
					}
				}
				if(gameObject.tag == "nguiPlay"){
					PlayerPrefs.SetInt("Time",0);
					Time.timeScale = 1;
						Guilist.box[0].SetActive(false);
					Guilist.box[17].SetActive(false);
				}
				// These branches act only after guiCreate has set the matching CreateOpen key to
				// 1.
				if(gameObject.tag == "nguiCreate1"){
					int createopen1 = PlayerPrefs.GetInt("CreateOpen1");
					if(createopen1 == 1){
						flowermath = 1;
						StartCoroutine(createflower());
					}
				}
				if(gameObject.tag == "nguiCreate2"){
					int createopen2 = PlayerPrefs.GetInt("CreateOpen2");
					if(createopen2 == 1){
						flowermath = 2;
						StartCoroutine(createflower());
					}
				}
				if(gameObject.tag == "nguiCreate3"){
					int createopen3 = PlayerPrefs.GetInt("CreateOpen3");
					if(createopen3 == 1){
						flowermath = 3;
						StartCoroutine(createflower());
					}
				}
			}
			// The scene index is Level + 3, so Level 1 reloads scene 4. GameOver is reset so the
			// gated buttons work again.
			if(gameObject.tag == "nguiReturn"){
				Guilist.box[9].SetActive(false);
				PlayerPrefs.SetInt("GameOver",0);
				int scene = PlayerPrefs.GetInt("Level");
				scene += 3;
				Application.LoadLevel(scene);
			}
			if(gameObject.tag == "nguiExit"){
				Guilist.box[9].SetActive(false);
				PlayerPrefs.SetInt("GameOver",0);
				Application.LoadLevel(0);
			}
			if(gameObject.tag == "nguiOptation"){
				Guilist.box[9].SetActive(false);
				PlayerPrefs.SetInt("GameOver",0);
				Application.LoadLevel(1);
			}
			if(gameObject.tag == "nguiNext"){
				Guilist.box[9].SetActive(false);
				PlayerPrefs.SetInt("Winner",0);
				// Level is capped at 2 before it is saved, and the scene at 5. From Level 1, Level
				// 2 is saved and scene 5 loads. From Level 2 the count rises to 3, is capped back
				// to 2, and scene 5 loads again.
				int level = PlayerPrefs.GetInt("Level");
				level++;
				if(level >=2){
					level = 2;
				}
				PlayerPrefs.SetInt("Level",level);
				level += 3;
				if(level >=5){
					level = 5;
				}
				Application.LoadLevel(level);
			}
		}
	}
	/// <summary>
	/// A press (true) picks the action from the tag. A release (false) stops the movement, sets
	/// playerstate back to 0 and clears testtime.
	/// </summary>
	void OnPress(bool b){
		GameObject people = GameObject.FindWithTag ("player");
		if(b){
			if(gameObject.tag == "nguiUP"){
				moveMath = 0;
				held = true;
			}
			if(gameObject.tag == "nguiDOWN"){
				moveMath = 1;
				held = true;
			}
			if(gameObject.tag == "nguiLEFT"){
				moveMath = 2;
				held = true;
			}
			if(gameObject.tag == "nguiRIGHT"){
				moveMath = 3;
				held = true;
			}
			// testtime grows each frame the jump is held, and the jump stops after one second.
			if(gameObject.tag == "nguiJump"){
				moveMath = 4;
				testtime += Time.deltaTime;
				if(testtime >= 1){
					held = false;
				}else{
					held = true;
				}
				Debug.Log (testtime);
			}
		}else{
			held = false;
			people.GetComponent<playerAI>().playerstate = 0;
			testtime = 0;
		}
	}
	/// <summary>
	/// Sets playerstate from the direction: up 1, down 3, left 2, right 4. Only left and right move
	/// the player, sideways by deltaTime × playerspeed.
	/// </summary>
	IEnumerator Move(){
		GameObject people = GameObject.FindWithTag ("player");
		switch(moveMath) {
		case 0:
			people.GetComponent<playerAI>().playerstate = 1;
			break;
		case 1:
			people.GetComponent<playerAI>().playerstate = 3;
			break;
		case 2:
			people.GetComponent<playerAI>().playerstate = 2;
			people.transform.Translate(-Time.deltaTime * playerspeed, 0,0);
			break;
		case 3:
			people.GetComponent<playerAI>().playerstate = 4;
			people.transform.Translate(Time.deltaTime * playerspeed , 0,0);
			break;
		}
		yield return null;
	}
	/// <summary>
	/// Works like a set of radio buttons. Choosing a recipe that is off turns it on, shows
	/// "exbronbox", stores its number in CreateStart and turns off the other two. Choosing it again
	/// turns it off and sets CreateStart to 0. For example, with recipe 2 on, pressing recipe 1
	/// sets trueCre and CreateStart to 1, and clears trueCre2 and sprit[8].
	/// </summary>
	IEnumerator createflower(){
		switch(flowermath){
		case 1:
			trueCre = PlayerPrefs.GetInt("trueCre");
			if(trueCre == 0){
				trueCre = 1;
				cam.GetComponent<guilist>().sprit[7].spriteName = "exbronbox";
				PlayerPrefs.SetInt("CreateStart",1);
				PlayerPrefs.SetInt("trueCre",1);
				trueCre2 = PlayerPrefs.GetInt("trueCre2");
				if(trueCre2 == 1){
					PlayerPrefs.SetInt("trueCre2",0);
					cam.GetComponent<guilist>().sprit[8].spriteName = "bronbox";
				}
				trueCre3 = PlayerPrefs.GetInt("trueCre3");
				if(trueCre3 == 1){
					PlayerPrefs.SetInt("trueCre3",0);
					cam.GetComponent<guilist>().sprit[9].spriteName = "bronbox";
				}
			}else{
				trueCre = 0;
				PlayerPrefs.SetInt("trueCre",0);
				cam.GetComponent<guilist>().sprit[7].spriteName = "bronbox";
				PlayerPrefs.SetInt("CreateStart",0);
			}
			break;
		case 2:
			trueCre2 = PlayerPrefs.GetInt("trueCre2");
			if(trueCre2 == 0){
				trueCre2 = 1;
				cam.GetComponent<guilist>().sprit[8].spriteName = "exbronbox";
				PlayerPrefs.SetInt("CreateStart",2);
				PlayerPrefs.SetInt("trueCre2",1);
				trueCre = PlayerPrefs.GetInt("trueCre");
				if(trueCre == 1){
					PlayerPrefs.SetInt("trueCre",0);
					cam.GetComponent<guilist>().sprit[7].spriteName = "bronbox";
				}
				trueCre3 = PlayerPrefs.GetInt("trueCre3");
				if(trueCre3 == 1){
					PlayerPrefs.SetInt("trueCre3",0);
					cam.GetComponent<guilist>().sprit[9].spriteName = "bronbox";
				}
			}else{
				trueCre2 = 0;
				PlayerPrefs.SetInt("trueCre2",0);
				cam.GetComponent<guilist>().sprit[8].spriteName = "bronbox";
				PlayerPrefs.SetInt("CreateStart",0);
			}
			break;
		case 3:
			trueCre3 = PlayerPrefs.GetInt("trueCre3");
			if(trueCre3 == 0){
				trueCre3 = 1;
				cam.GetComponent<guilist>().sprit[9].spriteName = "exbronbox";
				PlayerPrefs.SetInt("CreateStart",3);
				PlayerPrefs.SetInt("trueCre3",1);
				trueCre = PlayerPrefs.GetInt("trueCre");
				if(trueCre == 1){
					PlayerPrefs.SetInt("trueCre",0);
					cam.GetComponent<guilist>().sprit[7].spriteName = "bronbox";
				}
				trueCre2 = PlayerPrefs.GetInt("trueCre2");
				if(trueCre2 == 1){
					PlayerPrefs.SetInt("trueCre2",0);
					cam.GetComponent<guilist>().sprit[8].spriteName = "bronbox";
				}
			}else{
				trueCre2 = 0;
				PlayerPrefs.SetInt("trueCre3",0);
				cam.GetComponent<guilist>().sprit[9].spriteName = "bronbox";
				PlayerPrefs.SetInt("CreateStart",0);
			}
			break;
		}
		yield return null;
	}
	/// <summary>
	/// Shows box 16, sets playerstate to 5, lifts the player once by deltaTime × playerspeed × 1.1
	/// and turns gravity on. After i seconds it sets the state back to 0 and hides box 16. Because
	/// one jump starts on every held frame, an earlier jump can finish and reset the state while
	/// later ones are still running.
	/// </summary>
	IEnumerator jump(float i){
		cam.GetComponent<guilist>().box[16].SetActive(true);
		GameObject people = GameObject.FindWithTag ("player");
		people.GetComponent<playerAI>().playerstate = 5;
		people.transform.Translate(0, Time.deltaTime * playerspeed * 1.1f, 0);
		people.rigidbody.useGravity = true;
		yield return new WaitForSeconds (i);
		people.GetComponent<playerAI>().playerstate = 0;
		cam.GetComponent<guilist>().box[16].SetActive(false);
	}
}
