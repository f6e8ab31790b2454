using UnityEngine;

public class lockCamera : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Forces full-screen 1920 by 1080 at start.
		Screen.SetResolution(1920, 1080, true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
