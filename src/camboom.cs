using UnityEngine;
using System.Collections;

/// <summary>
/// Shakes this object three times, each jolt undone after ii seconds, whenever ok1 is set from
/// outside.
/// </summary>
public class camboom : MonoBehaviour {
	private float a;
	private float b;
	private float from;
	private float to;
	public float AA;
	public float BB;
	public float ii;
	private bool shaking;
	public bool ok1;
	// Use this for initialization
	
	void Start () {
	}
	
	/// <summary>
	/// shaking keeps a second shake from starting while one runs; ok1 is cleared at once so a
	/// request fires only one shake.
	/// </summary>
	void FixedUpdate () {
		if(ok1){
			if(!shaking){
				StartCoroutine(shake (ii));
			}
		}
	}
	IEnumerator shake(float i){
		shaking = true;
		ok1 = false;
		if(gameObject.transform.position.x > -7f){
			if(gameObject.transform.position.x < 7f){
				from = Random.Range(AA , BB);
				to = Random.Range(AA , BB);
				Debug.Log("a3");
			}
		}
		// from and to are only re-rolled while inside the x and y bounds; outside them the
		// previous pair is reused, and before any roll both are zero, giving no offset.
		a = Random.Range(from , to);
		if(gameObject.transform.position.y > -4f){
			if(gameObject.transform.position.y < 4f){
				from = Random.Range(AA , BB);
				to = Random.Range(AA , BB);
				Debug.Log("b3");
			}
		}
		b = Random.Range(from , to);
		gameObject.transform.Translate(a, b, 0);
		yield return new WaitForSeconds (i);
		// Each offset is reversed exactly, so the object ends where it began after all three
		// jolts.
		gameObject.transform.Translate(-a, -b, 0);
		yield return new WaitForSeconds (i);
		if(gameObject.transform.position.x > -7f){
			if(gameObject.transform.position.x < 7f){
				from = Random.Range(AA , BB);
				to = Random.Range(AA , BB);
				Debug.Log("a3");
			}
		}
		a = Random.Range(from , to);
		if(gameObject.transform.position.y > -4f){
			if(gameObject.transform.position.y < 4f){
				from = Random.Range(AA , BB);
				to = Random.Range(AA , BB);
				Debug.Log("b3");
			}
		}
		b = Random.Range(from , to);
		gameObject.transform.Translate(a, b, 0);
		yield return new WaitForSeconds (i);
		gameObject.transform.Translate(-a, -b, 0);
		yield return new WaitForSeconds (i);
		if(gameObject.transform.position.x > -7f){
			if(gameObject.transform.position.x < 7f){
				from = Random.Range(AA , BB);
				to = Random.Range(AA , BB);
				Debug.Log("a3");
			}
		}
		a = Random.Range(from , to);
		if(gameObject.transform.position.y > -4f){
			if(gameObject.transform.position.y < 4f){
				from = Random.Range(AA , BB);
				to = Random.Range(AA , BB);
				Debug.Log("b3");
			}
		}
		b = Random.Range(from , to);
		gameObject.transform.Translate(a, b, 0);
		yield return new WaitForSeconds (i);
		gameObject.transform.Translate(-a, -b, 0);
		yield return new WaitForSeconds (i);
		gameObject.transform.Translate(0, 0, 0);
		shaking = false;
	}
}
