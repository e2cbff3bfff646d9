/*
 * Scrolls this object's texture by 0.034 per frame while BgMove3 is unpaused, wrapping the offset
 * at 3, and stores itself in the static current.
 */
using UnityEngine;

public class LeftWall3 : MonoBehaviour {
	
		public float speed ;
		public static LeftWall3 current;
		 float pos = 0;
	// Use this for initialization
	void Start ()
	{
		speed=0.034f;
			current = this;
		}
	
		// Update is called once per frame
		void Update ()
		{
			if(BgMove3.pauseGame3_bool == false)
			{
			pos+=speed;
        	if (pos > 3)
            	pos -= 3;
			GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0,pos) ;
			}
		}
	
	void OnTriggerEnter2D(Collider2D other)
	{
	}
	void  OnTriggerExit2D(Collider2D other)
	{

		}
	void OnTriggerStay2D(Collider2D other)
	{
	}
}
