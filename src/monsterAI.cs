/*
 * Drives a monster that moves toward the player while playerAI.antcango is true. When it overlaps
 * the player or a flower, it turns to face that target. Trigger callbacks set state and nowtag,
 * and Update runs move or attack from state and destroys the monster once hp reaches 0. Flower
 * contact drains hp at a growing rate, and player contact takes 5 from the guiPic meter every cd
 * seconds while a warning sprite flashes.
 */
using UnityEngine;
using System.Collections;

public class monsterAI : MonoBehaviour {

	public Transform start;
	public Transform end;
	public GameObject endsit;
	public float speed=10.0f;
	public float smooth= 5f;
	
	private float startTime;
	private float journeyLength;
	public GameObject nowtag;
	public GameObject fortress;
	
	private float distCovered;
	private float fracJourney;
	public int state;
	public int hp;
	public float ded;
	
	public float cd;
	public float ssss;

	public GameObject nguiCam;
	public GameObject boddddy;
	public GameObject[] boddddd;
	public GameObject ss;
	public UISprite werrn;
	public GameObject werrnbox;
	
	protected Animator mon_Animator;

	// Use this for initialization
	void Start () 
	{
		nguiCam = GameObject.FindGameObjectWithTag("nguiCamera");
		state = 0;
		// start is this object's own Transform, not a snapshot, so it moves with the monster; end
		// likewise tracks the player live.
		start = gameObject.transform;
		endsit = GameObject.FindGameObjectWithTag("player");
		fortress = GameObject.FindGameObjectWithTag("player");
		end = endsit.transform;

		hp = 500;
		ded = 0;
		mon_Animator = GetComponentInChildren<Animator>();
		cd = 5f;
		// ssss starts at cd, so the first overlap with the player costs 5 at once rather than
		// after a 5 s wait.
		ssss = cd;
	}
	
	void Update () 
	{
		// rotation.x is the quaternion's x component, not an angle; a negative value snaps the
		// rotation back to that of ss.
		if(gameObject.transform.rotation.x<0){
			gameObject.transform.rotation = ss.transform.rotation;
		}
		if(playerAI.antcango)
		{
			// State 0 moves toward the player and state 1 faces the current target; any other
			// value does nothing.
			switch(state)
			{
			case 0:
				move();
				mon_Animator.SetBool("hit",false);
				break;

			case 1:
				attack();
				mon_Animator.SetBool("hit",true);
				break;
			}
		}
		
		
		if(hp<=0){
			Destroy(gameObject);
		}
		
		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "player"){
			// Entering the player spawns a clone of boddddd[0] at the player's position as the
			// facing target for attack.
			boddddy = Instantiate(boddddd[0], fortress.transform.position , boddddd[0].transform.rotation) as GameObject;
		}
		
	}
	void OnTriggerStay(Collider other)
	{
		
		if(other.gameObject.tag == "flower")
		{
			// ded adds up contact time and its truncated total is subtracted on each call, so
			// damage grows: nothing in the first second, then 1 per call, then 2 after two
			// seconds. ded is never reset, so later flower contacts start at the higher rate.
			ded += Time.deltaTime;
			nowtag = other.gameObject;
			hp -= (int)ded;
			state = 1;	
		}
		else if(other.gameObject.tag == "player")
		{
			nowtag = other.gameObject;
			ssss += Time.deltaTime;
			if(ssss > cd)
			{
				// With cd at 5, continued contact takes 5 from the meter about every 5 seconds,
				// since ssss restarts from 0.
				nguiCam.GetComponent<guiPic>().i = nguiCam.GetComponent<guiPic>().i - 5;
				StartCoroutine(warning(0.4f));
				nguiCam.GetComponent<guilist>().box[15].SetActive(true);
				ssss = 0;
			}
			state = 1;	
		}
		else
		{
			// Any other overlapping collider clears nowtag, and attack then falls back to state 0
			// on its next call.
			nowtag = null;
		}
		
		
	}
	void OnTriggerExit(Collider other)
	{
		if(other.gameObject.tag == "player")
		{
			// Only the player's exit destroys the body clone that attack faces.
			Destroy(boddddy);
			state = 0;
			
		}
		if(other.gameObject.tag == "flower")
		{
			state = 0;
		}
		
		
	}
	
	void move(){
		gameObject.transform.LookAt(fortress.transform);
		// Lerping from the current position by deltaTime times speed over the distance moves a
		// fixed step, for example 0.2 units at speed 10 and 0.02 s, whatever the distance; t above
		// 1 stops the monster at the player.
		journeyLength = Vector3.Distance(start.position, end.position);
		distCovered = Time.deltaTime * speed ;
		fracJourney = distCovered / journeyLength;
		
		transform.position = Vector3.Lerp (start.position, end.position, fracJourney);
		
	}
	void attack(){
		if(nowtag == null)
		{
			nowtag = null;
			state = 0;
			return;
		}
		
		if(nowtag.tag == "player"){
			gameObject.transform.LookAt(boddddy.transform);		
		}
		if(nowtag.tag == "flower"){
			gameObject.transform.LookAt(nowtag.transform);			
		}
	}
	IEnumerator warning(float i)
	{
		// The sprite steps through warning4, 3, 2, 1, 2, 3, 4 at i seconds each and then hides,
		// 2.8 s in all at 0.4; each hit starts another run.
		werrnbox.SetActive(true);
		werrn.spriteName = "warning4";
		yield return new WaitForSeconds(i);
		werrn.spriteName = "warning3";
		yield return new WaitForSeconds(i);
		werrn.spriteName = "warning2";
		yield return new WaitForSeconds(i);
		werrn.spriteName = "warning1";
		yield return new WaitForSeconds(i);
		werrn.spriteName = "warning2";
		yield return new WaitForSeconds(i);
		werrn.spriteName = "warning3";
		yield return new WaitForSeconds(i);
		werrn.spriteName = "warning4";
		yield return new WaitForSeconds(i);
		werrnbox.SetActive(false);
		
		
	}
}
