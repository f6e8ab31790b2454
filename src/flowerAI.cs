using UnityEngine;

public class flowerAI: MonoBehaviour 
{
	protected Animator plant_Animator;
	public float cd = 1f;
	private float growTime;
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
		// growTime tracks growth, qq lifetime; the plant is removed after 15 seconds.
		growTime += Time.deltaTime;
		qq += Time.deltaTime;
		
		if( growTime > cd)
		{
			plant_Animator.SetBool("growok",true);
			// Setting growTime to 2 keeps it above the default cd of 1, so the flag stays set.
			growTime=2f;
		}
		if(qq > 15f)
		{
			Destroy(gameObject);
		}
	}

}
