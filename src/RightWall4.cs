/*
 * Scrolls the right wall texture the same way as the left one, adding 0.036 on each unpaused frame
 * and wrapping the offset at 4.
 */
using UnityEngine;

public class RightWall4 : MonoBehaviour {
	public float speed;
	public static RightWall4 current;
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
}
