/*
 * Each frame enables one of the first three kamera objects, chosen by the static
 * playerAI.cameraid; any other id leaves their active states unchanged.
 */
using UnityEngine;

public class camerasystem : MonoBehaviour 
{

	public GameObject[] kamera;
	// Use this for initialization

	void Start () {
	}
	
	// Update is called once per frame

	void Update () 
	{
		if(playerAI.cameraid==0)
		{
			kamera[0].SetActive(true);
			kamera[1].SetActive(false);
			kamera[2].SetActive(false);
		}
		
		if(playerAI.cameraid==1)
		{
			kamera[0].SetActive(false);
			kamera[1].SetActive(true);
			kamera[2].SetActive(false);
		}
		
		if(playerAI.cameraid==2)
		{
			kamera[0].SetActive(false);
			kamera[1].SetActive(false);
			kamera[2].SetActive(true);
		}
	}
}
