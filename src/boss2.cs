/*
 * Drives a boss that glides toward a fixed spot and fires once per second. It repeats a cycle of
 * three volleys of paired bult[0] shots, then one volley of two bult[1] shots.
 */
using UnityEngine;
using System.Collections;

public class boss2 : MonoBehaviour {

	public bool jhere;
	protected Animator m_Animator;
	private Vector3 velocity = Vector3.zero;
	public int x;
	private int atkCount;
	public GameObject[] bult = new GameObject[2]; 
	
	// Use this for initialization
	void Start () {
		m_Animator = GetComponentInChildren<Animator>();
		transform.Rotate(0,90,0);
		// Shooting2 first runs 5 s after Start and then once every second.
		InvokeRepeating("Shooting2", 5.0f, 1f);
	}
	
	// Update is called once per frame
	void Update () {

		// Eases toward (0, 0.36, 8.5) with a 0.5 s smooth time; velocity has to persist between
		// frames for SmoothDamp to ease rather than jump.
		transform.position = Vector3.SmoothDamp(transform.position, new Vector3(0.0f,0.36f,8.5f), ref velocity,0.5f);
		
	}
	
	void Shooting2(){

		// Calls with atkCount 0, 1 and 2 fire a normal volley and raise it to 3; the fourth call
		// resets it to 0 and fires the heavy volley.
		if(atkCount<3){
		atkCount+=1;
		StartCoroutine("ShoothinsM");
		}
		else if(atkCount>=3){
			atkCount=0;
			StartCoroutine("ShoothinsMB");
		}
	}
	
	IEnumerator ShoothinsM(){
		
		// Four passes 0.01 s apart spawn eight bult[0] shots, two per pass at plus and minus 0.35
		// on x.
		for (int i = 0; i < 4; i++) {
			m_Animator.SetBool("atkM",true);
			Instantiate(bult[0], transform.position + new Vector3(0.35f,0,-0.5f), transform.rotation);
			Instantiate(bult[0], transform.position + new Vector3(-0.35f,0,-0.5f), transform.rotation);
			yield return new WaitForSeconds(0.01f);

		}

		m_Animator.SetBool("atkM",false);
			
	}	
	
	IEnumerator ShoothinsMB(){
		
			
		m_Animator.SetBool("atkF",true);

		
		yield return new WaitForSeconds(0.05f);
			Instantiate(bult[1], transform.position + new Vector3(0.2f,0.8f,0), transform.rotation);
			Instantiate(bult[1], transform.position + new Vector3(-0.2f,0.8f,0), transform.rotation);
			yield return new WaitForSeconds(0.5f);

		
		m_Animator.SetBool("atkF",false);
			
	}	
	void set(int a){
		x=a;	
	}
}
