using UnityEngine;

/// <summary>
/// Toggles peoooo[0] against peoooo[1..33] from playerAI.anima; the array needs at least 34
/// entries.
/// </summary>
public class animationcutrl : MonoBehaviour 
{
	public GameObject[] peoooo;
	public int ani;
	// Use this for initialization

	void Start () 
	{
		
	}
	
	// Update is called once per frame

	void Update () 
	{
		ani = playerAI.anima;
		// Any anima value other than 0 or 1 leaves the objects as they were.
		if(ani == 0)
		{
			peoooo[0].SetActive(true);
			for(int i=1; i<=33; i++)
			{
				peoooo[i].SetActive(false);
			}
		}
		if(ani == 1)
		{
			peoooo[0].SetActive(false);
			for(int i=1; i<=33; i++)
			{
				peoooo[i].SetActive(true);
			}
		}
	}
}
