/*
 * Scrolls this object's texture vertically at 0.03 per frame, like the road in BgMove, and stops
 * while BgMove.pauseGame_bool is set. Start stores the instance in the static current. The trigger
 * handlers are empty.
 */
using UnityEngine;
public class LeftWallCollision : MonoBehaviour {
	public float speed;
	public static LeftWallCollision current;
	private float pos;
	public GameObject fb_obj;
	public GameObject left_obj;
	private bool stopLAccel_bool;
	// Use this for initialization
	void Start () {
		speed=0.03f;
		current=this;
	}

	// Update is called once per frame
	void Update () {
		if(!BgMove.pauseGame_bool){
		pos += speed;
		if (pos > 1.0f)
			pos -= 1.0f;
	
		renderer.material.mainTextureOffset = new Vector2(0,pos);
		}
	}	
	void OnTriggerEnter2D(Collider2D other){
	}
	void OnTriggerExit2D(Collider2D other) {
	}
	void OnTriggerStay2D (Collider2D other){
		 
	}
}
