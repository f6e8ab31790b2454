using UnityEngine;

public class backgroundanimation : MonoBehaviour 
{
	protected Animator back_Animator;
	public float cd = 2f;
	private float elapsed;
	// Use this for initialization
	void Start () 
	{
		back_Animator = GetComponentInChildren<Animator>();
		// Resets the time scale here, since other scripts set it to zero to pause.
		Time.timeScale = 1f;
		back_Animator.speed=0.4f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		elapsed += Time.deltaTime;
		// Once elapsed reaches cd the flag is set every frame; elapsed is never reset.
		if(elapsed >= cd){
			back_Animator.SetBool("stayss", true); 
		}
	}

	
}
