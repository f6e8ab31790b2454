/*
 * Runs a timed three-stage river: rstate picks which one of the three rivvv objects is active and
 * which Animator bools are set, and elapsed, counted from Start, moves it to stage 1 after cd
 * seconds and to stage 2 after cd2 seconds. Both limits are measured from the same start, so with
 * defaults the second rise comes 6 seconds after the first. In every stage, objects tagged floor
 * that touch its trigger are destroyed.
 */
using UnityEngine;
using System.Collections;

public class riverscrip : MonoBehaviour
{
    public int rstate;
    protected Animator river_Animator;
    float elapsed;
    public float cd = 4;
    public float cd2 = 10;
    public GameObject[] rivvv;
	// Use this for initialization
	void Start () {
        river_Animator = GetComponentInChildren<Animator>();
        rstate = 0;
	}
	
	// Update is called once per frame
	void Update () {
        // The s2 and s3 bools are set again every frame in their stage and never cleared here.
        switch (rstate)
        {
            case 0:
                rivvv[0].SetActive(true);
                rivvv[1].SetActive(false);
                rivvv[2].SetActive(false);
                break;
            case 1:
                river_Animator.SetBool("s2", true);
                rivvv[0].SetActive(false);
                rivvv[1].SetActive(true);
                rivvv[2].SetActive(false);
                break;
            case 2:
                river_Animator.SetBool("s3", true);
                rivvv[0].SetActive(false);
                rivvv[1].SetActive(false);
                rivvv[2].SetActive(true);
                break;
            case 3:
                break;
            case 4:
                break;
        }
        elapsed += Time.deltaTime;
        // rise is started before rstate changes, so it sees the old state and sets g1 for the first
        // rise and g2 for the second.
        if (elapsed > cd && rstate==0)
        {
            StartCoroutine(rise(0.5f));
            rstate = 1;
        }
        // If cd2 is not above cd, both checks pass on the frame elapsed first exceeds cd, and the
        // river goes from stage 0 to 2 in one frame.
        if (elapsed > cd2 && rstate == 1)
        {
            StartCoroutine(rise(0.5f));
            rstate = 2;
        }
	}
    void OnTriggerStay(Collider other)
    {
        if (other.gameObject.tag == "floor")
        {
            Destroy(other.gameObject);
        }
    }
    /// <summary>
    /// The wait only delays the end of this coroutine; no step follows it.
    /// </summary>
    IEnumerator rise(float seconds)
    {
        if (rstate == 0)
        {
            river_Animator.SetBool("g1", true);
        }
        if(rstate==1)
        {
            river_Animator.SetBool("g2", true);
        }
        yield return new WaitForSeconds(seconds);
    }
}
