/*
 * Scrolls this texture vertically while level two runs, adding speed each frame and wrapping above
 * 20.
 */
using UnityEngine;


public class Rightwall2 : MonoBehaviour {
	public float speed ;
	public static Rightwall2 current;
	
	private float pos = 0f;
	
	void Start () {
		
		speed = 0.032f;
		
		current = this;
		
		
		
	}
	
	void Update () {

	 if (!BgMOveC2.pauseGame2_bool) {
			pos += speed;
			if (pos > 20f) {
				pos -= 20f;
			}
		renderer.material.mainTextureOffset = new Vector2 (0f, pos);
		}
	}
}
