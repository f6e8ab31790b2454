using UnityEngine;

/// <summary>
/// Activates gbw[0] once the player holds water and never hides it again.
/// </summary>
public class gbwsystem : MonoBehaviour 
{
	public GameObject[] gbw;
	public GameObject pppp;
	// Use this for initialization
	void Start () 
	{
		pppp = GameObject.FindGameObjectWithTag("player");
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(pppp.GetComponent<playerAI>().havewater)
		{
			gbw[0].SetActive(true);
		}
	}
}
