/*
 * Scrolls this texture vertically while level one is unpaused, adding 0.03 each frame and keeping
 * the offset between 0 and 1.
 */
using UnityEngine;


public class rightWallCollision : MonoBehaviour {
	public float speed;
	public static rightWallCollision current;
	
	public GameObject right_obj;
	private float pos = 0f;
	
	void Start () {
		speed = 0.03f;
		current=this;
	
	}
	
	void Update () {

		if (!BgMove.pauseGame_bool) {
				
				pos += speed;
				if (pos > 1f) {
					pos -= 1f;
				}
				renderer.material.mainTextureOffset = new Vector2 (0f, pos);
		}
	}
}
