/*
 * Releases pairs of rigidbodies to fall once the meter value i from guiPic on the nguiCamera
 * object drops below a threshold. ove releases douuu[0] and [1], ove2 releases [2] and [3], and
 * ove3 releases [4] and [5].
 */
using UnityEngine;

public class dou : MonoBehaviour {

	public int ove;
	public int ove2;
	public int ove3;
	private int meter;
	public GameObject gcam;
	public GameObject[] douuu;
	
	// Use this for initialization
	void Start () 
	{
		gcam = GameObject.FindGameObjectWithTag("nguiCamera"); 
	}
	
	// Update is called once per frame
	void Update () 
	{
		meter = gcam.GetComponent<guiPic>().i;
		// Nothing here makes a body kinematic again, so a released pair keeps falling even if the
		// meter later rises.
		if(meter<ove){
			douuu[1].rigidbody.isKinematic = false;
			douuu[1].rigidbody.useGravity  = true;
			douuu[0].rigidbody.isKinematic = false;
			douuu[0].rigidbody.useGravity  = true;
		}
		
		if(meter<ove2){
			douuu[2].rigidbody.isKinematic = false;
			douuu[2].rigidbody.useGravity  = true;
			douuu[3].rigidbody.isKinematic = false;
			douuu[3].rigidbody.useGravity  = true;
		}

		if(meter<ove3){
			douuu[4].rigidbody.isKinematic = false;
			douuu[4].rigidbody.useGravity  = true;
			douuu[5].rigidbody.isKinematic = false;
			douuu[5].rigidbody.useGravity  = true;
		}
	}
}
