/*
 * Counts i down and shows it as three digit sprites. guiHeart reads i, and this code sets GameOver
 * when i leaves the range 51 to 119.
 */
using UnityEngine;

public class guiPic : MonoBehaviour {
	public guilist Guilist;
	public int i;
	private float elapsed;
	private bool b;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		elapsed += Time.deltaTime;
		// i drops by one every 1.5 seconds at 70 or less and at 100 or more, and every 2 seconds
		// in between.
		if(i >= 100 || i <= 70){
			if(elapsed >= 1.5f){
				elapsed = 0;
				i = i - 1;
			}
		}
		if(70 < i &&  i < 100){
			if(elapsed >= 2){
				elapsed = 0;
				i = i - 1;
			}
		}
		// Splits i into digits, so 87 gives 0, 8 and 7.
		int hundreds = i / 100;
		int tens = (i % 100) /10;
		int ones = (i %100) %10;
		Guilist.sprit [0].spriteName = hundreds.ToString();
		Guilist.sprit [1].spriteName = tens.ToString();
		Guilist.sprit [2].spriteName = ones.ToString();
		if(i >= 120){
			PlayerPrefs.SetInt("GameOver",1);
		}
		if(i <= 50){
			PlayerPrefs.SetInt("GameOver",1);
		}
	}
}
