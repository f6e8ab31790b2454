using UnityEngine;

/// <summary>
/// Removes this object as soon as the player holds water.
/// </summary>
public class balckkkk : MonoBehaviour 
{
	public GameObject pl;
	// Use this for initialization

	void Start () 
	{
		// Requires an object tagged "player" at start, or later frames fail.
		pl = GameObject.FindGameObjectWithTag("player");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(pl.GetComponent<playerAI>().havewater){
			Destroy(gameObject);
		}
	}
}
