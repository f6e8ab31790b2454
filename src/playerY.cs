using UnityEngine;

/// <summary>
/// Publishes this object's height for plan_Y_Open, which reads it each frame.
/// </summary>
public class playerY : MonoBehaviour {

    public float playerYY;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        playerYY = transform.position.y;
	}
}
