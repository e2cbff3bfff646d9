/*
 * Runs the second racing level. It scales the scene from a 480 by 320 layout to the real screen,
 * scrolls the road texture, steers the fire engine from two touch buttons, and draws the pause,
 * home, reload and end-of-level GUI. Its public static fields are the state the other level-two
 * scripts share: cars read scalex and scaley to move, mute and freeze while pauseGame2_bool is
 * set, and add to collide2_count on a hit, while Map2 raises levelSuccess2_bool. OnGUI turns three
 * collisions into a failure, and either end state into a pause with a full-screen overlay.
 */
using UnityEngine;


public class BgMOveC2 : MonoBehaviour {

	public GUIStyle btn;
 	public GUIStyle home;
 	public GUIStyle reload;
 	public GUIStyle pause;
 	public GUIStyle play;
 	
 	public static bool levelFail2_bool;
 	public static bool levelSuccess2_bool;
 	public static bool pauseGame2_bool = false;
 	/// <summary>
 	/// Each car trigger adds one to this count, and OnGUI fails the level once it reaches 3.
 	/// </summary>
 	public static int collide2_count;
 	public Rect leftButtonRect;
 	public Rect rightButtonRect;
 	public Rect tryagainRect;
 	public Rect goodJobRect;
 	public Rect leftDButtonRect;
 	public Rect rightDButtonRect;
 	public Texture leftButtonTexture;
 	public Texture rightButtonTexture;
 	public Texture tryagainTexture;
 	public Texture goodJobTexture;
 	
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
 	
 	public float screen_w;
 	public float screen_h;
 	public Camera camera;
 	
	/// <summary>
	/// Screen size divided by the 480 by 320 layout. On a 960 by 640 screen both are 2, so every
	/// layout coordinate and size below doubles.
	/// </summary>
	public static float scalex;
	public static float scaley;
	
	private Vector3 inputGuiPosition;
 	
 	public static bool caraccelrate_bool;
 	/// <summary>
 	/// Vertical texture offset of the road, advanced by speed each unpaused frame.
 	/// </summary>
 	private float pos = 0f;
	public float speed ;
	public static BgMove current;
	
	
	void Start () {
		
		// Statics keep their values across scene loads, so reloading "Racing2" would otherwise
		// start paused, failed or with old collisions.
		levelFail2_bool = false;
		levelSuccess2_bool = false;
		pos = 0f;
		speed = 0.032f;
		pauseGame2_bool =false;
		collide2_count = 0 ;
		screen_w = Screen.width;
		screen_h = Screen.height;
		
		scalex =Screen.width/480f;
		scaley = Screen.height/320f;
		// Half the screen height makes one world unit equal one screen pixel, so scaled layout
		// values map straight to pixels.
		camera.orthographicSize = screen_h / 2;
		maingame_obj = scaleObject (maingame_obj);
		leftBuilding_obj = scaleObject(leftBuilding_obj);
		firebrigade_obj = scaleObject(firebrigade_obj);
		rightBuilding_obj = scaleObject(rightBuilding_obj);
		map_obj = scaleObject(map_obj);
		brigadeMap_obj = scaleObject(brigadeMap_obj);
 		// The four cars start at staggered heights of 320, 420, 600 and 700 layout units, so they
 		// come down one after another.
 		red2_obj.transform.position = new Vector3(67*scalex,320*scaley,red2_obj.transform.position.z);
 		red2_obj.transform.localScale = new Vector3(7*scalex,7*scaley,red2_obj.transform.localScale.z);
		green2_obj.transform.position = new Vector3(-20*scalex,420*scaley,green2_obj.transform.position.z);
		green2_obj.transform.localScale = new Vector3(7*scalex,7*scaley,green2_obj.transform.localScale.z);
		blue2_obj.transform.position = new Vector3(-66*scalex,600*scaley,blue2_obj.transform.position.z);
		blue2_obj.transform.localScale = new Vector3(7*scalex,7*scaley,blue2_obj.transform.localScale.z);
		yellow2_obj.transform.position = new Vector3(21*scalex,700*scaley,yellow2_obj.transform.position.z);
		yellow2_obj.transform.localScale = new Vector3(10*scalex,10*scaley,yellow2_obj.transform.localScale.z);
		
 		
 		// The touch areas are 45 layout units wide, larger than the 35-unit button images drawn
 		// from the rects below, which makes the buttons easier to hit.
 		rightButtonRect = new Rect(376*scalex,268*scaley,45*scalex,45*scaley);
 		leftButtonRect =new Rect(60*scalex,268*scaley,45*scalex,45*scaley);
 		
 		rightDButtonRect = new Rect(376*scalex,268*scaley,35*scalex,35*scaley);
 		leftDButtonRect =new Rect(70*scalex,268*scaley,35*scalex,35*scaley);
 		// These overlays cover the whole screen.
 		tryagainRect = new Rect(0,0,screen_w,screen_h);
    	goodJobRect = new Rect(0,0,screen_w,screen_h);
 	
 		
	}

	void Update () {

		// Escape or the left arrow key exits the application, even while paused.
		if (Input.GetKeyDown(KeyCode.Escape)||Input.GetKeyDown(KeyCode.LeftArrow)) {
			Application.Quit();
		}


		// While paused, the road stops scrolling and touches are ignored.
		if (!pauseGame2_bool) {

		
		pos += speed;
		// This keeps pos bounded: once it passes 100 it drops by 20, so after the first climb it
		// cycles between about 80 and 100.
		if (pos > 100f) {
			pos -= 20f;
		}
		renderer.material.mainTextureOffset = new Vector2 (0f, pos);
		
 		foreach (Touch touch in Input.touches) 
		{
		    inputGuiPosition =touch.position;
		    // Touch positions count y from the bottom, but GUI rects count from the top, so y is
		    // flipped before the Contains tests.
		    inputGuiPosition.y = Screen.height-inputGuiPosition.y;
		
	 
	       // Any phase except Ended counts, so holding a button steers the engine every frame.
	       if (touch.phase != TouchPhase.Ended)
	       {
	
 			
	 			if(rightButtonRect.Contains(inputGuiPosition))
	 				{
 					// The bound is checked before the move, so the engine can pass 116 times
 					// scalex by one step. At scalex 2 and 60 frames a second, a step is 3 minus
 					// about 0.017 units.
 					if(firebrigade_obj.transform.position.x <=116*scalex){
	 			      		firebrigade_obj.transform.position = new Vector3(firebrigade_obj.transform.position.x+1.5f*scalex - Time.deltaTime,firebrigade_obj.transform.position.y,firebrigade_obj.transform.position.z);		} 
		 		 		
	 			}
			  		 
	  			if(leftButtonRect.Contains(inputGuiPosition))
	 			{
					if(firebrigade_obj.transform.position.x >=-116*scalex){
							firebrigade_obj.transform.position = new Vector3(firebrigade_obj.transform.position.x-1.5f*scalex + Time.deltaTime,firebrigade_obj.transform.position.y,firebrigade_obj.transform.position.z);		
					}
	 		}
	 	}
	 		
	 		
	 	}	
	}
		
		
		
	}
	
	/// <summary>
	/// Multiplies x and y of position and scale by the screen ratios, leaving z alone, and returns
	/// the same object. Calling it twice on one object would scale it twice.
	/// </summary>
	private GameObject scaleObject(GameObject obj){
		obj.transform.position = new Vector3(obj.transform.position.x*scalex,obj.transform.position.y*scaley,obj.transform.position.z);
		obj.transform.localScale = new Vector3(obj.transform.localScale.x*scalex,obj.transform.localScale.y*scaley,obj.transform.localScale.z);

return obj;
}
	void OnGUI(){
	GUI.DrawTexture(leftDButtonRect, leftButtonTexture);
	GUI.DrawTexture(rightDButtonRect, rightButtonTexture);	
		
	// The button rects use Screen size over 480 and 320, the same as scalex and scaley. Home loads
	// build index 5, and it does nothing once the level has ended.
	if(GUI.Button(new Rect(72*Screen.width/480f,228*Screen.height/320f,30*Screen.width/480f,30*Screen.height/320f),string.Empty,home))
	{
		if(!levelFail2_bool && !levelSuccess2_bool)
		Application.LoadLevel(5);
	}
	
	if(GUI.Button(new Rect(72*Screen.width/480f,183*Screen.height/320f,30*Screen.width/480f,30*Screen.height/320f),string.Empty,reload))
	{
		if(!levelFail2_bool && !levelSuccess2_bool)
		Application.LoadLevel ("Racing2");
	}
	
	// One slot shows either play or pause, depending on the current state.
	if(pauseGame2_bool){
	
	if(GUI.Button(new Rect(72*Screen.width/480f,138*Screen.height/320f,30*Screen.width/480f,30*Screen.height/320f),string.Empty,play))
		{
			if(!levelFail2_bool && !levelSuccess2_bool)
			pauseGame2_bool = false;

		}
				
	}
	
	else
	{
	if(GUI.Button(new Rect(72*Screen.width/480f,138*Screen.height/320f,30*Screen.width/480f,30*Screen.height/320f),string.Empty,pause))
		{
			if(!levelFail2_bool && !levelSuccess2_bool)
			pauseGame2_bool = true ;
			
		}
	}
	
	// Three collisions fail the level and pause it, which freezes the cars, the road and the map.
	// The try-again overlay is drawn on every GUI pass while this holds.
	if (collide2_count == 3) {
			levelFail2_bool = true;
			pauseGame2_bool = true;
			GUI.DrawTexture(tryagainRect, tryagainTexture);
	}
	
	// Map2 sets this flag once the brigade map reaches its target height.
	if (levelSuccess2_bool) {
			
		pauseGame2_bool = true;
		GUI.DrawTexture(goodJobRect,goodJobTexture);
	}
	
	if (levelSuccess2_bool) {
		
		if(GUI.Button(new Rect(204*scalex,273*scaley,113*scalex,40*scaley),string.Empty,btn))
		{
		pauseGame2_bool = false;
	
		Application.LoadLevel("Firelevel1");
		}
	}
	
		// After a failure, the left button returns to build index 5 and the right one restarts
		// "Racing2".
		if (levelFail2_bool) {
			if(GUI.Button(new Rect(196*scalex,275*scaley,40*scalex,40*scaley),string.Empty,btn)){
			
					pauseGame2_bool = false;
		
			   	 	Application.LoadLevel(5);
			}
			
			if(GUI.Button(new Rect(251*scalex,275*scaley,40*scalex,40*scaley),string.Empty,btn))
			{
				
					pauseGame2_bool = false; 
		
			    	Application.LoadLevel("Racing2");
			}
	}
		

	}
 

}
