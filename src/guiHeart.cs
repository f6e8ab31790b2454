/*
 * Animates the heart display from guiPic.i on the nguiCamera object, in three bands: low (70 or
 * less), normal (71 to 99) and fast (100 or more). In each band Update starts a light cycle and a
 * beat coroutine. The low and fast bands also start a warning animation. The lighting and beating
 * flags let only one of each kind run at a time. Each light cycle sets aa, which is the step delay
 * for the next cycle, and turns boxes 0 and 1 a further 20 degrees.
 */
using UnityEngine;
using System.Collections;

public class guiHeart : MonoBehaviour {
	public UISprite thisbox;
	public GameObject guiCam;
	/// <summary>
	/// Step delay handed to the next light cycle. It starts at 0.2, so the first cycle uses 0.2,
	/// and from then on each cycle uses its band's value: 0.05, 0.1 or 0.03.
	/// </summary>
	public float aa;
	public UISprite werrn;
	public UISprite heartt;
	public GameObject wer;
	private bool lighting;
	public GameObject[] box;
	/// <summary>
	/// Multiplied by 20 to give the z angle, and raised by one after each cycle. The angle is set
	/// outright, not added, so the third cycle sets 60 degrees.
	/// </summary>
	public int romo = 1;
	public Quaternion romath = Quaternion.identity;
	private bool beating;
	// Use this for initialization
	
	void Start () {
		// Update looks up guiPic on this object on every frame.
		guiCam = GameObject.FindGameObjectWithTag ("nguiCamera");
		aa = 0.2f;
	}

	// Update is called once per frame
	void Update () {

		// lighting gates the light-and-rotation cycle and beating the heart icon, so each runs one
		// coroutine at a time.
		if(guiCam.GetComponent<guiPic>().i > 70 && guiCam.GetComponent<guiPic>().i < 100){
			if(!lighting){
				StartCoroutine(normalLights(aa));
				wer.SetActive(false);
			}
			if(!beating){
				StartCoroutine(normalBeat(0.25f));
			}
		}
		// The band edges: 70 counts as low and 100 counts as fast.
		if(guiCam.GetComponent<guiPic>().i <= 70){
			if(!lighting){
				StartCoroutine(lowLights(aa));
				wer.SetActive(true);
				// warning has no flag of its own, so one starts with each low or fast cycle. At
				// 0.4 seconds its seven waits last 2.8 seconds, while a low cycle lasts about 1.2
				// seconds, so several warnings can be driving werrn at the same time.
				StartCoroutine(warning(0.4f));
			}
			if(!beating){
				StartCoroutine(lowBeat(0.3f));
			}
		}
		if(guiCam.GetComponent<guiPic>().i >= 100){
			if(!lighting){
				StartCoroutine(fastLights(aa));
				wer.SetActive(true);
				StartCoroutine(warning(0.1f));
			}
			if(!beating){
				StartCoroutine(fastBeat(0.2f));
			}
		}
	}
	/// <summary>
	/// Ten waits of i and one of 2i. At aa 0.05 a cycle takes 10 × 0.05 + 0.1 = 0.6 seconds. The aa
	/// set here only affects the next cycle, because this one already has i.
	/// </summary>
	IEnumerator normalLights(float i){
		lighting = true;
		aa = 0.05f;
		thisbox.spriteName = "heart-light-1";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-2";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-3";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-4";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-3";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-2";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-3";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-4";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-3";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-2";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-1";
		i = i *2;
		yield return new WaitForSeconds (i);
		// For example, romo 1 gives 20 degrees, and romo is then 2.
		int ro = 20 * romo;
		romo = romo +1;
		romath.eulerAngles = new Vector3(0,0,ro);
		box[0].transform.rotation = romath;
		box[1].transform.rotation = romath;
		// Clearing the flag lets Update start the next cycle for whatever band i is in by then.
		lighting = false;
	}
	IEnumerator lowLights(float i){
		lighting = true;
		aa = 0.1f;
		thisbox.spriteName = "heart-light-1";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-2";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-3";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-4";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-3";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-2";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-3";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-4";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-3";
		yield return new WaitForSeconds(i);
		thisbox.spriteName = "heart-light-2";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-1";
		i = i *2;
		yield return new WaitForSeconds (i);
		int ro = 20 * romo;
		romo = romo +1;
		romath.eulerAngles = new Vector3(0,0,ro);
		box[0].transform.rotation = romath;
		box[1].transform.rotation = romath;
		lighting = false;
	}
	IEnumerator fastLights(float i){
		lighting = true;
		aa = 0.03f;
		// heartt is also written by the beat coroutines, so this frame can be replaced as soon as
		// a beat runs.
		heartt.spriteName = "heart-fast";
		thisbox.spriteName = "heart-light-1";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-2";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-3";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-4";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-3";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-2";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-3";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-4";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-3";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-2";
		yield return new WaitForSeconds (i);
		thisbox.spriteName = "heart-light-1";
		i = i *2;
		yield return new WaitForSeconds (i);
		int ro = 20 * romo;
		romo = romo +1;
		romath.eulerAngles = new Vector3(0,0,ro);
		box[0].transform.rotation = romath;
		box[1].transform.rotation = romath;
		lighting = false;
	}
	/// <summary>
	/// Steps warning4 down to warning1 and back over seven waits, and ends on warning4.
	/// </summary>
	IEnumerator warning(float i){
		werrn.spriteName = "warning4";
		yield return new WaitForSeconds (i);
		werrn.spriteName = "warning3";
		yield return new WaitForSeconds (i);
		werrn.spriteName = "warning2";
		yield return new WaitForSeconds (i);
		werrn.spriteName = "warning1";
		yield return new WaitForSeconds (i);
		werrn.spriteName = "warning2";
		yield return new WaitForSeconds (i);
		werrn.spriteName = "warning3";
		yield return new WaitForSeconds (i);
		werrn.spriteName = "warning4";
		yield return new WaitForSeconds (i);

	}
	/// <summary>
	/// Two frames of i each. A normal beat lasts 0.5 seconds, a low one 0.6 and a fast one 0.4.
	/// </summary>
	IEnumerator normalBeat(float i){
		beating = true;
		heartt.spriteName = "heart-normal-1";
		yield return new WaitForSeconds (i);
		heartt.spriteName = "heart-normal_2";
		yield return new WaitForSeconds (i);
		beating = false;
	}
	IEnumerator lowBeat(float i){
		beating = true;
		heartt.spriteName = "heart-low";
		yield return new WaitForSeconds (i);
		heartt.spriteName = "heart-low_2";
		yield return new WaitForSeconds (i);
		beating = false;
	}
	IEnumerator fastBeat(float i){
		beating = true;
		heartt.spriteName = "heart-fast";
		yield return new WaitForSeconds (i);
		heartt.spriteName = "heart-fast_2";
		yield return new WaitForSeconds (i);
		beating = false;
	}
}
