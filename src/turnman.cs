using UnityEngine;

/// <summary>
/// Sets growok once cd seconds have passed since Start.
/// </summary>
public class turnman : MonoBehaviour {

    protected Animator plant_Animator;
    public float cd = 1;
    float growTime;

	// Use this for initialization
	void Start () {
        plant_Animator = GetComponentInChildren<Animator>();
	}
	
	// Update is called once per frame
	void Update () {
        growTime += Time.deltaTime;
        if (growTime > cd)
        {
            plant_Animator.SetBool("growok", true);
            // Setting growTime to 2 rather than 0 keeps it above the default cd of 1, so the flag is
            // just set again each frame rather than retriggered on a timer.
            growTime = 2;
        }
	}
}
