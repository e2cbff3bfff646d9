using UnityEngine;

/// <summary>
/// Scrolls the right building texture at the road speed, frozen while paused.
/// </summary>
public class RightWall3 : MonoBehaviour {

	public float speed ;
	public static RightWall3 current;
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
        // Wrapping at 3 matches the road and left wall offset.
        if (pos > 3)
            pos -= 3;
       
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0,pos) ;
		}
	}
}
