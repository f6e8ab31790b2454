using UnityEngine;
using System.Collections;

/// <summary>
/// Title-screen sprite that ping-pongs through frames 1start..7start and back, and loads scene 1
/// when the start floor is clicked.
/// </summary>
public class guiStartpic : MonoBehaviour {

    public UISprite me;
    public float i;
    bool animating;

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // animating is set while the coroutine runs, so only one cycle is active at a time; a
        // new one starts the frame after the last finishes.
        if (!animating)
        {
            StartCoroutine(bounce(i));
        }
	}
    void OnClick()
    {
        // OnClick fires from NGUI, and this extra check still requires the left button to be
        // released in the same frame.
        if (Input.GetMouseButtonUp(0))
        {
            if (gameObject.tag == "nguiStartFloor")
            {
                Application.LoadLevel(1);
            }
        }
    }
    /// <summary>
    /// Each frame is held for ii seconds; with ii = 0.1 a full 1-7-2 cycle of 12 frames takes 1.2
    /// seconds. The cycle ends on 2start so the next cycle's 1start continues the bounce.
    /// </summary>
    IEnumerator bounce(float ii)
    {
        animating = true;
        me.spriteName = "1start";
        yield return new WaitForSeconds(ii);
        me.spriteName = "2start";
        yield return new WaitForSeconds(ii);
        me.spriteName = "3start";
        yield return new WaitForSeconds(ii);
        me.spriteName = "4start";
        yield return new WaitForSeconds(ii);
        me.spriteName = "5start";
        yield return new WaitForSeconds(ii);
        me.spriteName = "6start";
        yield return new WaitForSeconds(ii);
        me.spriteName = "7start";
        yield return new WaitForSeconds(ii);
        me.spriteName = "6start";
        yield return new WaitForSeconds(ii);
        me.spriteName = "5start";
        yield return new WaitForSeconds(ii);
        me.spriteName = "4start";
        yield return new WaitForSeconds(ii);
        me.spriteName = "3start";
        yield return new WaitForSeconds(ii);
        me.spriteName = "2start";
        yield return new WaitForSeconds(ii);
        // Clearing the flag last lets Update start the next cycle.
        animating = false;
    }
}
