using UnityEngine;

/// <summary>
/// Plays "stay" on frames whose delta time is longer than cdd.
/// </summary>
public class senceanimation : MonoBehaviour {

    public float cdd;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Time.deltaTime > cdd)
        {
            animation.Play("stay");
        }
	}
}
