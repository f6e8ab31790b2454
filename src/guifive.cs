/*
 * Deactivates its own GameObject after it has stayed active for a seconds, resetting elapsed for
 * the next activation.
 */
using UnityEngine;

public class guifive : MonoBehaviour
{

    float elapsed;
    public float a;
    public bool newlight;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        elapsed += Time.deltaTime;
        if (elapsed >= a)
        {
            elapsed = 0;
            gameObject.SetActive(false);
        }
	}
}
