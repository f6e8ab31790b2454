using UnityEngine;

public class guiLoading : MonoBehaviour {
	private float i;
	private int thistime;
	// Use this for initialization
	void Start () {
		// Integer Range excludes the top, so the wait is 3, 4 or 5 seconds.
		thistime = Random.Range(3 , 6);
	}
	
	// Update is called once per frame
	void Update () {
		i += Time.deltaTime;
		if(i >= thistime){
			int a = PlayerPrefs.GetInt("Level");
			Debug.Log(a);
			// Level plus 3 gives the level scene, as in guiBotton.
			a += 3;
			Application.LoadLevel(a);
		}
	}
}
