using UnityEngine;

public class guiLoading : MonoBehaviour {
	private float elapsed;
	private int thistime;
	// Use this for initialization
	void Start () {
		// Integer Range excludes the top, so the wait is 3, 4 or 5 seconds.
		thistime = Random.Range(3 , 6);
	}
	
	// Update is called once per frame
	void Update () {
		elapsed += Time.deltaTime;
		if(elapsed >= thistime){
			int level = PlayerPrefs.GetInt("Level");
			Debug.Log(level);
			// Level plus 3 gives the level scene, as in guiBotton.
			level += 3;
			Application.LoadLevel(level);
		}
	}
}
