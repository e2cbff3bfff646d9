/*
 * Scrolls this object's texture vertically while level two is unpaused, keeping the offset between
 * 0 and 20. Start publishes the instance in current.
 */
using UnityEngine;


public class LeftWall2 : MonoBehaviour {

	public float speed ;
	public static LeftWall2 current;
	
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
	
	void OnTriggerEnter2D(Collider2D other)
	{ 
		 
	}
	
	void OnTriggerExit2D(Collider2D other)
	{
		
	}
	void OnTriggerStay2D(Collider2D other)
	{
		
	}


}
