using UnityEngine;

public class flowerAI: MonoBehaviour 
{
	protected Animator plant_Animator;
	public float cd = 1f;
	private float kk;
	public float qq;
	public GameObject pos;
	private Vector3 ggg;
	// Use this for initialization

	void Start () 
	{
		plant_Animator = GetComponentInChildren<Animator>();
		pos = GameObject.FindGameObjectWithTag("monster");

	}
	
	// Update is called once per frame

	void Update () 
	{
		// kk tracks growth, qq lifetime; the plant is removed after 15 seconds.
		kk += Time.deltaTime;
		qq += Time.deltaTime;
		
		if( kk > cd)
		{
			plant_Animator.SetBool("growok",true);
			// Setting kk to 2 keeps it above the default cd of 1, so the flag stays set.
			kk=2f;
		}
		if(qq > 15f)
		{
			Destroy(gameObject);
		}
	}

}
