/*
 * Scrolls this object's texture vertically and steers firebrigade_obj sideways from touches on two
 * screen rectangles. It also draws IMGUI controls and full-screen fail or success overlays. Its
 * public statics are shared state: the car, wall, map and spawner scripts read pauseGame3_bool,
 * all but the walls read scalex/scaley, the cars add to collide3_count, and MAp3 sets
 * levelSuccess3_bool. Statics outlive a scene load, so Start clears the flags and the count before
 * play. Either end state forces pause on, which stops the movement, scrolling and spawning in all
 * those scripts.
 */
using UnityEngine;

public class BgMove3 : MonoBehaviour
{
	
	public GUIStyle btn;
	public GUIStyle home;
	public GUIStyle reload;
	public GUIStyle pause;
	public GUIStyle play;
	public static bool pauseGame3_bool = false;
	public static bool levelFail3_bool;
	public static bool levelSuccess3_bool;
	public static int collide3_count;
	public Rect leftButtonRect;
	public Rect rightButtonRect;
	public Rect leftDButtonRect;
	public Rect rightDButtonRect;
	public Rect tryagainRect ;
	public Rect goodJobRect ;
	
	public Texture leftButtonTexture ;
	public Texture rightButtonTexture ;
	public Texture tryagainTexture ;
	public Texture goodJobTexture ;
	
	public GameObject maingame_obj;
	public GameObject leftBuilding_obj;
	public GameObject rightBuilding_obj;
	public GameObject firebrigade_obj;
	public GameObject red2_obj;
	public GameObject green2_obj;
	public GameObject blue2_obj;
	public GameObject yellow2_obj;
	public GameObject map_obj;
	public GameObject brigadeMap_obj;
		
	public float screen_w ;
	public float screen_h ;
	public Camera camera ;

	/// <summary>
	/// Ratio of the screen to a 480×320 reference layout. Hard-coded positions and sizes here and
	/// in the car, map and spawner scripts are reference units multiplied by these, so a 960×640
	/// screen gives 2 for both.
	/// </summary>
	public static float scalex ;
	public static float scaley ;
	
	private  Vector3 inputGuiPosition;
	public static bool caraccelrate_bool=false;
	
	public float speed ;
	public static BgMove current;
	 float pos = 0;
	 void Start () 
	{
		speed = 0.034f;
		pos = 0f;
		pauseGame3_bool=false;
		levelFail3_bool = false;
		levelSuccess3_bool = false;
		collide3_count = 0;	
		
		screen_w = Screen.width;
		screen_h = Screen.height;
		scalex =  Screen.width / 480f;
		scaley =  Screen.height / 320f;
		
		// Orthographic size is half the view height in world units, so this makes one world unit
		// one pixel; a 640-pixel screen gives 320.
		camera.orthographicSize = screen_h/2;
		
		// scaleObject multiplies what the scene set, so each object must pass through it only
		// once; the colored objects below get absolute values instead.
		maingame_obj = scaleObject (maingame_obj);
		leftBuilding_obj = scaleObject (leftBuilding_obj);
		firebrigade_obj = scaleObject(firebrigade_obj);
		rightBuilding_obj = scaleObject(rightBuilding_obj);
		
		map_obj = scaleObject(map_obj);
		brigadeMap_obj = scaleObject(brigadeMap_obj);
		
		red2_obj.transform.position = new Vector3(66 * scalex,320 * scaley,red2_obj.transform.position.z);
		red2_obj.transform.localScale = new Vector3(7 * scalex,7 * scaley,red2_obj.transform.localScale.z);
		
		green2_obj.transform.position = new Vector3(-20 * scalex,420 * scaley,green2_obj.transform.position.z);
		green2_obj.transform.localScale = new Vector3(7 * scalex,7 * scaley,green2_obj.transform.localScale.z);
		
		blue2_obj.transform.position = new Vector3(-67 * scalex,600 * scaley,blue2_obj.transform.position.z);
		blue2_obj.transform.localScale = new Vector3(7 * scalex,7 * scaley,blue2_obj.transform.localScale.z);
		
		yellow2_obj.transform.position = new Vector3(21 *  scalex,700 * scaley,yellow2_obj.transform.position.z);	
		yellow2_obj.transform.localScale = new Vector3(10 * scalex,10 * scaley,yellow2_obj.transform.localScale.z);	
		
		

		// Touch zones are 45 reference units square and the drawn arrows 35. The left zone reaches
		// 10 units past its image toward the left edge, and the right zone 10 units toward the
		// right edge.
		rightButtonRect = new Rect(366 * scalex, 268 * scaley, 45 * scalex, 45 * scaley);
		leftButtonRect = new Rect(60 * scalex, 268 * scaley, 45 * scalex, 45 * scaley);
		rightDButtonRect = new Rect(366 * scalex, 268 * scaley, 35 * scalex, 35 * scaley);
		leftDButtonRect = new Rect(70 * scalex, 268 * scaley, 35 * scalex, 35 * scaley);
		
		tryagainRect = new Rect(0, 0, screen_w, screen_h);
		goodJobRect = new Rect(0,0, screen_w,screen_h);
	}
	
	
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.LeftArrow))
		{
			Application.Quit();
		}

	 	if (pauseGame3_bool == false) {
	 	pos+=speed;
        // Subtracting a whole number keeps pos bounded with no visible jump on a repeating
        // texture; at 0.034 per frame, frame 89 reaches 3.026 and drops to 0.026.
        if (pos > 3)
            pos -= 3;
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0,pos);
		
		foreach (Touch touch in Input.touches) 
		{
				inputGuiPosition = touch.position;
				// Touches have a bottom-left origin and GUI rects a top-left one; on a 640-pixel
				// screen a touch at y 40 becomes 600, inside the 536 to 626 band of both zones.
				inputGuiPosition.y = Screen.height - inputGuiPosition.y;
				
				if( touch.phase != TouchPhase.Ended )
				{
					if(rightButtonRect.Contains(inputGuiPosition) )
					{
						// The limit is tested before the step, so x can pass 116 × scalex by one
						// step; with scalex 2 at 60 fps a step is 4 − 0.0167 ≈ 3.98 units.
						if(firebrigade_obj.transform.position.x <= 116 * scalex)
						{
							firebrigade_obj.transform.position = new Vector3(firebrigade_obj.transform.position.x + (2 *scalex - Time.deltaTime),firebrigade_obj.transform.position.y,firebrigade_obj.transform.position.z);
						}						
					}
					
					if(leftButtonRect.Contains(inputGuiPosition)  )
					{
						if(firebrigade_obj.transform.position.x >= -116 * scalex)
						{
							firebrigade_obj.transform.position = new Vector3(firebrigade_obj.transform.position.x - (2 *scalex - Time.deltaTime),firebrigade_obj.transform.position.y,firebrigade_obj.transform.position.z);
						}
					}			
				}			
		}
		}
	}
	
	/// <summary>
	/// Multiplies x and y of position and localScale, leaves z, and returns the same object it was
	/// given.
	/// </summary>
	private GameObject scaleObject(GameObject obj)
	{
		obj.transform.position = new Vector3 (obj.transform.position.x * scalex, obj.transform.position.y * scaley, obj.transform.position.z);
		obj.transform.localScale = new Vector3 (obj.transform.localScale.x * scalex, obj.transform.localScale.y * scaley, obj.transform.localScale.z);
		return obj;
	}

	void OnGUI()
	{
		GUI.DrawTexture(leftDButtonRect, leftButtonTexture);
		GUI.DrawTexture(rightDButtonRect, rightButtonTexture);
		
		
		// IMGUI draws in call order, so the overlays drawn later cover these buttons, yet they
		// still take clicks; the fail and success checks keep them inert then.
		if (GUI.Button (new Rect (72 * Screen.width / 480f,228 * Screen.height / 320f,30 * Screen.width / 480f ,30 * Screen.height / 320f), "", home)) 
		{
			if(levelFail3_bool == false && levelSuccess3_bool == false)
			Application.LoadLevel (5);
		}
		
		if (GUI.Button (new Rect (72 * Screen.width / 480f, 183 * Screen.height / 320f,30 * Screen.width / 480f ,30 * Screen.height / 320f),"", reload)) 
		{
			if(levelFail3_bool == false && levelSuccess3_bool == false)
			Application.LoadLevel ("Racing3");
		}
		
		if (pauseGame3_bool == true)
		{			
			if(GUI.Button (new Rect (72 * Screen.width / 480f, 138 * Screen.height / 320f,30 * Screen.width / 480f ,30 * Screen.height / 320f),"", play))
		  	{
				if(levelFail3_bool == false && levelSuccess3_bool == false)
				pauseGame3_bool = false;
			}    
		}
		else
		{
			if(GUI.Button (new Rect (72 * Screen.width / 480f, 138 * Screen.height / 320f,30 * Screen.width / 480f ,30 * Screen.height / 320f),"", pause)) 
			{
				if(levelFail3_bool == false && levelSuccess3_bool == false)
				pauseGame3_bool = true;
		  	} 		
		}
		
		// Fail is entered here in OnGUI, not in the collision handlers, so it starts on the GUI
		// pass after the third hit is counted.
		if(collide3_count == 3)
		{
			levelFail3_bool = true;
			pauseGame3_bool = true;
			GUI.DrawTexture(tryagainRect, tryagainTexture);
		}
		
		
		
		if(levelSuccess3_bool == true)
		{	
			pauseGame3_bool = true;
			GUI.DrawTexture(goodJobRect, goodJobTexture);
		}
		
		// Clearing the static pause flag before loading keeps it from carrying into the next
		// scene.
		if(levelSuccess3_bool == true && GUI.Button (new Rect (204*scalex, 273*scaley, 113 * scalex, 40 * scaley), "",btn))
		{
			pauseGame3_bool = false;
			Application.LoadLevel ("Firelevel2");
		}
			
		if(levelFail3_bool == true)
		{
			if(GUI.Button (new Rect (196 * scalex, 275 * scaley, 40 * scalex, 40 * scaley), "",btn))
			{
				pauseGame3_bool = false;
				Application.LoadLevel (5);
			}
			if (GUI.Button (new Rect(245 * scalex, 275 * scaley, 40 * scalex, 40 * scaley), "",btn )) 
			{
				pauseGame3_bool = false;
				Application.LoadLevel ("Racing3");
			}
		}

	}	
}
