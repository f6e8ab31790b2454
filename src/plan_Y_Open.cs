/*
 * Makes box's BoxCollider follow the player's height: it is enabled only while playerYY is at or
 * above bY and is always disabled while playerAI is in state 3. Objects tagged floor compare
 * against a fixed bY; objects tagged hoya recompute bY every frame from their own position.
 */
using UnityEngine;

public class plan_Y_Open : MonoBehaviour {

    //先取得主角的data
    public GameObject player;
    public float pY;
    public float bY;
    public GameObject box;

	// Use this for initialization
	void Start () {
        player = GameObject.FindWithTag("player");
	}
	
	// Update is called once per frame
	void Update () {
        player = GameObject.FindWithTag("player");
        pY = player.GetComponent<playerY>().playerYY;
        if (gameObject.tag == "floor")
        {
            if (pY >= bY)
            {
                box.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                box.GetComponent<BoxCollider>().enabled = false;
            }
            // This check runs after the height test and overrides it, so holding s (state 3) turns
            // the collider off even when the player is above bY.
            if (player.GetComponent<playerAI>().playerstate == 3)
            {
                box.GetComponent<BoxCollider>().enabled = false;
            }
        }
        if (gameObject.tag == "hoya")
        {
            // For a hoya at y = 2, bY is 2.5, so the collider switches on once playerYY reaches
            // 2.5.
            bY = transform.position.y+0.5f;
            if (pY >= bY)
            {
                box.GetComponent<BoxCollider>().enabled = true;
            }
            else
            {
                box.GetComponent<BoxCollider>().enabled = false;
            }
            if (player.GetComponent<playerAI>().playerstate == 3)
            {
                box.GetComponent<BoxCollider>().enabled = false;
            }
        }
	}
}
