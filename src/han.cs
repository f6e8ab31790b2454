/*
 * Shows or hides three groups of ten hanhan objects by comparing the meter value i from guiPic on
 * the nguiCamera object with ove, ove2 and ove3. A group is shown while the meter is above its
 * threshold and hidden while it is below.
 */
using UnityEngine;

public class han : MonoBehaviour 
{
	public int ove;
	public int ove2;
	public int ove3;
	private int meter;
	public GameObject gcam;
	public GameObject[] hanhan;

	// Use this for initialization
	void Start () 
	{
		gcam = GameObject.FindGameObjectWithTag("nguiCamera"); 
	}
	
	// Update is called once per frame
	void Update () 
	{
		meter = gcam.GetComponent<guiPic>().i;
		// A meter exactly equal to a threshold passes neither test, so that group keeps whatever
		// state it had.
		if(meter > ove){
			for(int i=0; i<10; i++){
				hanhan[i].SetActive(true);
			}
		}
		if(ove > meter){
			for(int i=0; i<10; i++){
				hanhan[i].SetActive(false);
			}
		}

		if(meter > ove2){
			for(int i=10; i<20; i++){
				hanhan[i].SetActive(true);
			}
		}
		if(meter < ove2){
			for(int i=10; i<20; i++){
				hanhan[i].SetActive(false);
			}
		}
		if(meter > ove3){
			for(int i=20; i<30; i++){
				hanhan[i].SetActive(true);
			}
		}
		if(meter < ove3){
			for(int i=20; i<30; i++){
				hanhan[i].SetActive(false);
			}
		}

		
	}
}
