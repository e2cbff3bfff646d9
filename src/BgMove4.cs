/*
 * Scrolls this object's texture vertically and steers firebrigade_obj sideways while a finger
 * rests on one of two screen rectangles. It also draws IMGUI home, reload and pause controls plus
 * full-screen fail or success overlays. Pause, fail, success, the collision count and the screen
 * scale are public statics for other scripts to read or set. While pauseGame4_bool is true, Update
 * does nothing but the quit check. OnGUI turns a collision count of three into the fail state, and
 * either end state holds pause on and adds next or retry buttons.
 */
using UnityEngine;

public class BgMove4 : MonoBehaviour
{
	
	public GUIStyle btn;
	public GUIStyle home;
	public GUIStyle reload;
	public GUIStyle pause;
	public GUIStyle play;
	/// <summary>
	/// Statics outlive a scene load, which is why Start clears these four before play.
	/// </summary>
	public static bool pauseGame4_bool = false;
	public static bool levelFail4_bool;
	public static bool levelSuccess4_bool;
	public static int collide4_count;
	public Rect leftButtonRect;
	public Rect rightButtonRect;
	public Rect tryagainRect ;
	public Rect goodJobRect ;
	public Rect leftDButtonRect ;
	public Rect rightDButtonRect ;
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
	/// Screen size over a 480×320 reference layout; hard-coded positions and sizes are reference
	/// units times these, so a 1440×960 screen gives 3 for both.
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
		speed = 0.036f;
		pos = 0f;
		levelFail4_bool = false;
		levelSuccess4_bool = false;
		pauseGame4_bool = false;
		collide4_count = 0;	
		
		screen_w = Screen.width;
		screen_h = Screen.height;
		
		scalex =  Screen.width / 480f;
		scaley =  Screen.height / 320f;
		
		// Half the screen height as orthographic size makes one world unit one pixel; a 960-pixel
		// screen gives 480.
		camera.orthographicSize = screen_h/2;
		
		// scaleObject multiplies the scene-set values, so each object must go through it only
		// once.
		maingame_obj = scaleObject (maingame_obj);
		leftBuilding_obj = scaleObject (leftBuilding_obj);
		firebrigade_obj = scaleObject(firebrigade_obj);
		rightBuilding_obj = scaleObject(rightBuilding_obj);
		
		map_obj = scaleObject(map_obj);
		brigadeMap_obj = scaleObject(brigadeMap_obj);
		
		red2_obj.transform.position = new Vector3(67 * scalex,320 * scaley,red2_obj.transform.position.z);
		red2_obj.transform.localScale = new Vector3(7 * scalex,7 * scaley,red2_obj.transform.localScale.z);
		
		green2_obj.transform.position = new Vector3(-20 * scalex,420 * scaley,green2_obj.transform.position.z);
		green2_obj.transform.localScale = new Vector3(7 * scalex,7 * scaley,green2_obj.transform.localScale.z);
		
		blue2_obj.transform.position = new Vector3(-66 * scalex,600 * scaley,blue2_obj.transform.position.z);
		blue2_obj.transform.localScale = new Vector3(7 * scalex,7 * scaley,blue2_obj.transform.localScale.z);
		
		yellow2_obj.transform.position = new Vector3(21 * scalex,700 * scaley,yellow2_obj.transform.position.z);	
		yellow2_obj.transform.localScale = new Vector3(10 * scalex,10 * scaley,yellow2_obj.transform.localScale.z);	

		// Touch zones are 45 units square and the drawn arrows 35; the left zone extends 10 units
		// left of its image, and the right zone 10 units right of its image.
		rightButtonRect = new Rect(376 * scalex, 268 * scaley, 45 * scalex, 45 * scaley);
		leftButtonRect = new Rect(60 * scalex, 268 * scaley, 45 * scalex, 45 * scaley);
		rightDButtonRect = new Rect(376 * scalex, 268 * scaley, 35 * scalex, 35 * scaley);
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
		
		
	 	if (pauseGame4_bool == false) {
		 	pos+=speed;
      	  // A whole-number wrap keeps pos bounded without a visible jump on a repeating texture;
      	  // at 0.036 per frame, frame 112 reaches 4.032 and drops to 0.032.
      	  if (pos > 4)
            pos -= 4;
        GetComponent<Renderer>().material.mainTextureOffset = new Vector2(0,pos);
	
		// Each touch is tested on its own, and any phase but Ended counts, so a held finger keeps
		// steering and two fingers on one zone move it twice a frame.
		foreach (Touch touch in Input.touches) 
		{
				inputGuiPosition = touch.position;
				// Flips the bottom-left touch origin to the GUI's top-left; on a 960-pixel screen
				// a touch at y 100 becomes 860, inside the 804 to 939 band of both zones.
				inputGuiPosition.y = Screen.height - inputGuiPosition.y;
				
				if( touch.phase != TouchPhase.Ended )
				{
					if(rightButtonRect.Contains(inputGuiPosition) )
					{
						// Tested before the step, so x can exceed 116 × scalex by one step; with
						// scalex 3 at 60 fps a step is 4.5 − 0.0167 ≈ 4.48 units.
						if(firebrigade_obj.transform.position.x <= 116 * scalex)
						{
							firebrigade_obj.transform.position = new Vector3(firebrigade_obj.transform.position.x + (1.5f *scalex - Time.deltaTime),firebrigade_obj.transform.position.y,firebrigade_obj.transform.position.z);
						}						
					}
					
					if(leftButtonRect.Contains(inputGuiPosition)  )
					{
						if(firebrigade_obj.transform.position.x >= -116 * scalex)
						{
							firebrigade_obj.transform.position = new Vector3(firebrigade_obj.transform.position.x - (1.5f *scalex - Time.deltaTime),firebrigade_obj.transform.position.y,firebrigade_obj.transform.position.z);
						}
					}			
				}
		}
		}
	}
	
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
		
		
		// The overlays drawn later cover these buttons, but the buttons still receive clicks; the
		// fail and success checks keep them from acting then.
		if (GUI.Button (new Rect (72 * Screen.width / 480f,228 * Screen.height / 320f,30 * Screen.width / 480f ,30 * Screen.height / 320f), "", home)) 
		{
			if(levelFail4_bool == false && levelSuccess4_bool == false)
			Application.LoadLevel (5);
		}
		
		if (GUI.Button (new Rect (72 * Screen.width / 480f, 183 * Screen.height / 320f,30 * Screen.width / 480f ,30 * Screen.height / 320f),"", reload)) 
		{		
			if(levelFail4_bool == false && levelSuccess4_bool == false)
			Application.LoadLevel ("Racing4");
		}
		
		if (pauseGame4_bool == true)
		{			
			if(GUI.Button (new Rect (72 * Screen.width / 480f, 138 * Screen.height / 320f,30 * Screen.width / 480f ,30 * Screen.height / 320f),"", play))
		  	{
				if(levelFail4_bool == false && levelSuccess4_bool == false)
				pauseGame4_bool = false;
			} 
		}
		else
		{
			if(GUI.Button (new Rect (72 * Screen.width / 480f, 138 * Screen.height / 320f,30 * Screen.width / 480f ,30 * Screen.height / 320f),"", pause)) 
			{
				if(levelFail4_bool == false && levelSuccess4_bool == false)
				pauseGame4_bool = true;
		  	} 		
		}
		
		// Fail starts here in OnGUI, so it shows on the first GUI pass after the count reaches
		// three.
		if(collide4_count == 3)
		{
			levelFail4_bool = true;
			pauseGame4_bool = true;
			GUI.DrawTexture(tryagainRect, tryagainTexture);
		}
		
		
		
		if(levelSuccess4_bool == true)
		{	
			pauseGame4_bool = true;
			GUI.DrawTexture(goodJobRect, goodJobTexture);
		}
		
		if(levelSuccess4_bool == true && GUI.Button (new Rect (204*scalex, 273*scaley, 113 * scalex, 40 * scaley), "",btn))
		{
			pauseGame4_bool = false;
			Application.LoadLevel ("firelevel3");
		}
			
		if(levelFail4_bool == true)
		{
			if(GUI.Button (new Rect (196 * scalex, 275 * scaley, 40 * scalex, 40 * scaley), "",btn))
			{
				pauseGame4_bool = false;
				Application.LoadLevel (5);
			}
			if (GUI.Button (new Rect (251 * scalex, 275 * scaley, 40 * scalex, 40 * scaley), "",btn)) 
			{
				pauseGame4_bool = false;
				Application.LoadLevel ("Racing4");
			}
		}

	}	
}
