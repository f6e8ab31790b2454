using UnityEngine;

public class guiMission : MonoBehaviour {
	private float elapsed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Hides the pop-up after 3 seconds of scaled time and resets so it counts again when
		// re-shown.
		elapsed += Time.deltaTime;
		if(elapsed >= 3){
			gameObject.SetActive(false);
			elapsed = 0;
		}
	}
}
