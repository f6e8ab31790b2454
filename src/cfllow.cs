/*
 * Moves this object each frame to the player's x and y, clamped between clocklx and clockrx and
 * between clockdy and clockuy, while keeping its own z.
 */
using UnityEngine;

public class cfllow: MonoBehaviour {

	private Transform player;
	private Transform myself;
	private  Vector3 tmp;

	public float clocklx;
	public float clockrx;
	public float clockdy;
	public float clockuy;
	

	// Use this for initialization
	void Start () 
	{
		player = GameObject.FindWithTag ("player").transform;
		myself = gameObject.transform;
	}
	
	// Update is called once per frame  搜影機追蹤主角並且以中心軸來追蹤
	void Update () 
	{ 
		tmp.x = player.position.x;
		tmp.y = player.position.y;
		tmp.z = myself.position.z;


		// The right and top clamps run second, so they win if the bounds cross: with clocklx 5,
		// clockrx 3 and player x 4, the result is 3.
		if(player.position.x < clocklx){
			tmp.x = clocklx;
		}
		if(player.position.x > clockrx){
			tmp.x = clockrx;
		}

		if(player.position.y < clockdy){
			tmp.y = clockdy;
		}
		if(player.position.y > clockuy){
			tmp.y = clockuy;
		}

		gameObject.transform.position = tmp;
	}
}
