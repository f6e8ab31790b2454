using UnityEngine;

/// <summary>
/// Destroys any object tagged "floor" that stays inside its trigger.
/// </summary>
public class kkkk : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerStay(Collider other)
		{
	if(other.gameObject.tag == "floor"){
		Destroy(other.gameObject);
	}

}
}
