using UnityEngine;
using System.Collections;

/// <summary>
/// Shakes this object three times, each jolt undone after ii seconds, whenever ok1 is set from
/// outside.
/// </summary>
public class camboom : MonoBehaviour {
	private float a;
	private float b;
	private float X;
	private float Y;
	public float AA;
	public float BB;
	public float ii;
	private bool ok;
	public bool ok1;
	// Use this for initialization
	
	void Start () {
	}
	
	/// <summary>
	/// ok keeps a second shake from starting while one runs; ok1 is cleared at once so a request
	/// fires only one shake.
	/// </summary>
	void FixedUpdate () {
		if(ok1){
			if(!ok){
				StartCoroutine(move (ii));
			}
		}
	}
	IEnumerator move(float i){
		ok = true;
		ok1 = false;
		if(gameObject.transform.position.x > -7f){
			if(gameObject.transform.position.x < 7f){
				X = Random.Range(AA , BB);
				Y = Random.Range(AA , BB);
				Debug.Log("a3");
			}
		}
		// X and Y are only re-rolled while inside the x and y bounds; outside them the previous
		// pair is reused, and before any roll both are zero, giving no offset.
		a = Random.Range(X , Y);
		if(gameObject.transform.position.y > -4f){
			if(gameObject.transform.position.y < 4f){
				X = Random.Range(AA , BB);
				Y = Random.Range(AA , BB);
				Debug.Log("b3");
			}
		}
		b = Random.Range(X , Y);
		gameObject.transform.Translate(a, b, 0);
		yield return new WaitForSeconds (i);
		// Each offset is reversed exactly, so the object ends where it began after all three
		// jolts.
		gameObject.transform.Translate(-a, -b, 0);
		yield return new WaitForSeconds (i);
		if(gameObject.transform.position.x > -7f){
			if(gameObject.transform.position.x < 7f){
				X = Random.Range(AA , BB);
				Y = Random.Range(AA , BB);
				Debug.Log("a3");
			}
		}
		a = Random.Range(X , Y);
		if(gameObject.transform.position.y > -4f){
			if(gameObject.transform.position.y < 4f){
				X = Random.Range(AA , BB);
				Y = Random.Range(AA , BB);
				Debug.Log("b3");
			}
		}
		b = Random.Range(X , Y);
		gameObject.transform.Translate(a, b, 0);
		yield return new WaitForSeconds (i);
		gameObject.transform.Translate(-a, -b, 0);
		yield return new WaitForSeconds (i);
		if(gameObject.transform.position.x > -7f){
			if(gameObject.transform.position.x < 7f){
				X = Random.Range(AA , BB);
				Y = Random.Range(AA , BB);
				Debug.Log("a3");
			}
		}
		a = Random.Range(X , Y);
		if(gameObject.transform.position.y > -4f){
			if(gameObject.transform.position.y < 4f){
				X = Random.Range(AA , BB);
				Y = Random.Range(AA , BB);
				Debug.Log("b3");
			}
		}
		b = Random.Range(X , Y);
		gameObject.transform.Translate(a, b, 0);
		yield return new WaitForSeconds (i);
		gameObject.transform.Translate(-a, -b, 0);
		yield return new WaitForSeconds (i);
		gameObject.transform.Translate(0, 0, 0);
		ok = false;
	}
}
