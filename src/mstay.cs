using UnityEngine;

public class mstay : MonoBehaviour 
{
	protected Animator meun_Animator;
	// Use this for initialization

	void Start () 
	{
		meun_Animator = GetComponentInChildren<Animator>();
		// Unpauses the game when this object starts and slows its animator to 0.4.
		Time.timeScale = 1f;
		meun_Animator.speed=0.4f;

		
	}
	
	// Update is called once per frame

	void Update () {
	
	}


}
