using UnityEngine;

public class bitchcu : MonoBehaviour 
{
	public GameObject[] bitc;
	public GameObject plaaaaa;
	public float bx = -16f;
	public float bx2 = -3f;
	public float by2 = 10f;

	// Use this for initialization

	void Start () {
	
	}
	
	// Update is called once per frame

	void Update () {
	
		// Activations here are one-way; nothing deactivates bitc entries again.
		if(plaaaaa.transform.position.x > bx ){
			bitc[0].SetActive(true);
		}

		if(plaaaaa.transform.position.x>bx2){
			// bitc[1] needs both x beyond bx2 and y beyond by2.
			if(plaaaaa.transform.position.y>by2){
				bitc[1].SetActive(true);
			}
		}
	}
}
