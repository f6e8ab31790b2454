/*
 * Shows one of three heartb objects, chosen by hint. hint is derived from the meter value i on the
 * nguiCamera's guiPic: 100 or more gives 1, 70 or less gives 2, and anything between gives 0.
 */
using UnityEngine;

public class heartsystem : MonoBehaviour 
{

	public GameObject[] heartb;
	public int hint;
	public GameObject guiCam;
	// Use this for initialization
	void Start () 
	{
		guiCam = GameObject.FindGameObjectWithTag("nguiCamera");
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		// The switch runs before hint is recomputed, so a change in the meter shows one frame
		// later.
		switch(hint)
		{
		case 0:
			heartb[0].SetActive(true);
			heartb[1].SetActive(false);
			heartb[2].SetActive(false);

			
			break;
		case 1:
			heartb[0].SetActive(false);
			heartb[1].SetActive(true);
			heartb[2].SetActive(false);
			
			
			break;
		case 2:
			heartb[0].SetActive(false);
			heartb[1].SetActive(false);
			heartb[2].SetActive(true);
			
			
			break;
		}

		if(guiCam.GetComponent<guiPic>().i>=100){
			hint=1;
		}
		
		if(guiCam.GetComponent<guiPic>().i<=70){
			hint=2;
		}
		if(guiCam.GetComponent<guiPic>().i>70 && guiCam.GetComponent<guiPic>().i<100){
			hint=0;
		}
	}
}
