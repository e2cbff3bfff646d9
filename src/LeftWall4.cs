/*
 * Scrolls the wall texture vertically by 0.036 on each unpaused frame, subtracting 4 once past 4
 * so the offset stays small while a repeating texture looks the same.
 */
using UnityEngine;

public class LeftWall4 : MonoBehaviour {
	public float speed;
	public static LeftWall4 current;
	private float pos = 0;	
	void Start () {
		speed =0.036f;
		current=this;
	}
	
	void Update () {
		if(!BgMove4.pauseGame4_bool){
			pos+=speed;
			if (pos > 4) {
				pos-=4;
			}
			renderer.material.mainTextureOffset = new Vector2(0,pos);	
		}
	}
	void OnTriggerEnter2D(Collider2D other){
	
	}
	void OnTriggerExit2D(Collider2D other){
		
	}
	void OnTriggerStay2D(Collider2D other){
		
	}
}
