using UnityEngine;

/// <summary>
/// Scrolls down at speed and wraps to start once y drops below end.
/// </summary>
public class homove : MonoBehaviour 
{
	public float speed;
	public GameObject start;
	public int end;

	// Use this for initialization

	void Start () {
	
	}
	
	// Update is called once per frame

	void Update () 
	{
		transform.Translate(0, Time.deltaTime * -speed,0);

		if(gameObject.transform.position.y<end)
		{
			gameObject.transform.position = start.transform.position;
		}
	}
}
