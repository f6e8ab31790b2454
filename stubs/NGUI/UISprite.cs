// Stand-in for NGUI's UISprite (not NGUI's code): it keeps the sprite name and colour that the
// scripts set; nothing is drawn.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public string spriteName;
	public Color color = Color.white;
}
