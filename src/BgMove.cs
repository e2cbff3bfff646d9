/*
 * Runs the driving level: it scrolls the road texture, steers the fire brigade from on-screen
 * touch buttons, and draws the pause, home, reload, fail and success GUI. Start converts a 480x320
 * design layout to the real screen by computing scalex and scaley and multiplying placed objects
 * by them. The car scripts read these statics and raise collide_count. The static flags
 * pauseGame_bool, levelFail_bool and levelSuccess_bool are shared state: the cars stop moving and
 * go silent while any of them is set. OnGUI turns three collisions into a fail, which also pauses
 * the level.
 */
using UnityEngine;

public class BgMove : MonoBehaviour {
	/// <summary>
	/// Static so the car scripts can read it; Start resets it because statics keep their value when
	/// a scene is reloaded.
	/// </summary>
	public static bool pauseGame_bool=false;
	public static bool levelFail_bool;
	public static bool levelSuccess_bool;
	/// <summary>
	/// Each car's trigger raises this; OnGUI fails the level when it reaches 3.
	/// </summary>
	public static int collide_count;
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
	public GameObject red_obj;
	public GameObject green_obj;
	public GameObject blue_obj;
	public GameObject yellow_obj;
	public GameObject map_obj;
	public GameObject brigadeMap_obj;
	public float screen_w;
	public float screen_h;
	public Camera camera;
	/// <summary>
	/// Screen size divided by the 480x320 design size, for example 2 on a 960x640 screen; design
	/// coordinates are multiplied by these.
	/// </summary>
	public static float scalex;
	public static float scaley;
	private Vector3 inputGuiPosition;
	public GUIStyle btn;
	public GUIStyle home;
	public GUIStyle reload;
	public GUIStyle pause;
	public GUIStyle play;
	public GUIStyle textFont;
	public static bool caraccelrate_bool;
  	public float speed;
  	public static BgMove current;
  	/// <summary>
  	/// Vertical texture offset of the road, kept within 0 to 1 by Update.
  	/// </summary>
  	private float pos;
  	private int frame_count;
	// Use this for initialization
	void Start () {
		pauseGame_bool=false;
		levelFail_bool=false;
		levelSuccess_bool=false;
		pos=0;
		speed=0.03f;
		collide_count=0;
		screen_w=Screen.width;
		screen_h=Screen.height;
		scalex=Screen.width/480.0f;
		scaley=Screen.height/320.0f;
		// An orthographic size of half the screen height makes one world unit one pixel, with the
		// origin at the screen centre, so scaled design coordinates land on pixels.
		camera.orthographicSize=screen_h/2;
		// scaleObject must run after scalex and scaley are set, and only once per object, because
		// it multiplies the current position and scale again on every call.
		maingame_obj=scaleObject(maingame_obj);
		leftBuilding_obj=scaleObject(leftBuilding_obj);
		firebrigade_obj=scaleObject(firebrigade_obj);
		rightBuilding_obj=scaleObject(rightBuilding_obj);
		map_obj=scaleObject(map_obj);
		brigadeMap_obj=scaleObject(brigadeMap_obj);
		// The cars are placed directly instead of scaled. Red starts at design (67, 320), which is
		// above the visible top at 160 design units, and so enters from above.
		red_obj.transform.position=new Vector3(67*scalex,320*scaley, red_obj.transform.position.z);
		red_obj.transform.localScale = new Vector3((7*scalex),(7* scaley),red_obj.transform.localScale.z);
		green_obj.transform.position=new Vector3(-20*scalex,420*scaley, green_obj.transform.position.z);
		green_obj.transform.localScale = new Vector3((7*scalex),(7* scaley),green_obj.transform.localScale.z);
		blue_obj.transform.position=new Vector3(-66*scalex,600*scaley, blue_obj.transform.position.z);
		blue_obj.transform.localScale = new Vector3((7*scalex),(7* scaley),blue_obj.transform.localScale.z);
		yellow_obj.transform.position=new Vector3(21*scalex,700*scaley, yellow_obj.transform.position.z);
		yellow_obj.transform.localScale = new Vector3((10*scalex),(10* scaley),yellow_obj.transform.localScale.z);
		// Steering touch areas in GUI coordinates (origin top-left); the smaller D rects are where
		// the arrow textures are drawn. On 960x640 the right touch area spans x 752–842 and y
		// 536–626.
		rightButtonRect=new Rect(376*scalex,268*scaley,45*scalex,45*scaley);
		leftButtonRect=new Rect(60*scalex,268*scaley,45*scalex,45*scaley);
		rightDButtonRect=new Rect(376*scalex,268*scaley,35*scalex,35*scaley);
		leftDButtonRect=new Rect(70*scalex,268*scaley,35*scalex,35*scaley);
		tryagainRect=new Rect(0,0,screen_w,screen_h);
		goodJobRect=new Rect(0,0,screen_w,screen_h);
		Debug.Log("get booleanlevel");
	}
	
	// Update is called once per frame
	void Update () {
	// Escape or the left arrow key exits the application.
	if(Input.GetKeyDown (KeyCode.Escape)||Input.GetKeyDown(KeyCode.LeftArrow)){
		Application.Quit();
		}
		if(!levelSuccess_bool){
		frame_count++;
		}
		if(!pauseGame_bool){
		
		pos += speed;
		// Wraps the offset; at 0.03 per frame it passes 1 about every 34 frames.
		if (pos > 1.0f)
			pos -= 1.0f;
	
		renderer.material.mainTextureOffset = new Vector2(0,pos);
		foreach (Touch touch in Input.touches) {
				inputGuiPosition=touch.position;
          		// Touch positions have their origin at the bottom-left and GUI rects at the
          		// top-left, so y is flipped before the Contains tests.
          		inputGuiPosition.y=Screen.height-inputGuiPosition.y;
				// Every touch that is not ending steers, so holding a button moves the brigade
				// once per frame.
				if(touch.phase!=TouchPhase.Ended){
				if (rightButtonRect.Contains(inputGuiPosition)){
					// The limit of ±116 design units is tested before the step, so the brigade can
					// stop up to one step past it. A step is 2.2*scalex minus Time.deltaTime,
					// about 4.38 pixels at scalex 2 and 60 fps.
					if(firebrigade_obj.transform.position.x<=116*scalex){
					firebrigade_obj.transform.position= new Vector3(firebrigade_obj.transform.position.x+2.2f*scalex-Time.deltaTime,	firebrigade_obj.transform.position.y, firebrigade_obj.transform.position.z);
					}
				}if(leftButtonRect.Contains(inputGuiPosition)){
					if(firebrigade_obj.transform.position.x>=-116*scalex){
					firebrigade_obj.transform.position= new Vector3(firebrigade_obj.transform.position.x-2.2f*scalex+Time.deltaTime,	firebrigade_obj.transform.position.y, firebrigade_obj.transform.position.z);
				}
				}
			}
		}	
		 }
	}
	/* object scaling and resizing*/
	
	private GameObject scaleObject(GameObject obj){
		// Scales x and y of position and local scale, leaves z as it is, and returns the same
		// object so callers can assign it back.
		obj.transform.position=new Vector3(obj.transform.position.x*scalex,obj.transform.position.y*scaley,obj.transform.position.z);
		obj.transform.localScale = new Vector3 ((obj.transform.localScale.x)*scalex, 	(obj.transform.localScale.y)*scaley,obj.transform.localScale.z);
		return obj;
	}
	
	void OnGUI(){
		GUI.DrawTexture (leftDButtonRect,leftButtonTexture);
		GUI.DrawTexture (rightDButtonRect,rightButtonTexture);
		// Home and reload do nothing once the level is lost or won; after that only the overlay
		// buttons lead out.
		if(GUI.Button (new Rect(72*Screen.width/480,228*Screen.height/320,30*Screen.width/480,30*Screen.height/320),string.Empty,home)){
			if(!levelFail_bool && !levelSuccess_bool){
			// Loads the scene at build index 5.
			Application.LoadLevel(5);
			}
			
		}if(GUI.Button (new Rect(72*Screen.width/480,183*Screen.height/320,30*Screen.width/480,30*Screen.height/320),string.Empty,reload)){
			if(!levelFail_bool && !levelSuccess_bool){
			Application.LoadLevel("Racing1");
			}
		}
		// The same rect shows play while paused and pause otherwise, so each click toggles the
		// flag.
		if(pauseGame_bool){
			if(GUI.Button (new Rect(72*Screen.width/480,138*Screen.height/320,30*Screen.width/480,30*Screen.height/320),string.Empty,play)){
				if(!levelFail_bool && !levelSuccess_bool){
					pauseGame_bool=false;
				}
		  }
		}else{
			if(GUI.Button (new Rect(72*Screen.width/480,138*Screen.height/320,30*Screen.width/480,30*Screen.height/320),string.Empty,pause)){
				if(!levelFail_bool && !levelSuccess_bool){
				pauseGame_bool=true;
				}
			}
		}
		// Three collisions fail the level, and the pause this sets stops the cars and the
		// scrolling.
		if(collide_count==3){
			levelFail_bool=true;
			pauseGame_bool=true;
			GUI.DrawTexture(tryagainRect, tryagainTexture);
		}
		
		if(levelSuccess_bool){
			pauseGame_bool=true;
			GUI.DrawTexture(goodJobRect, goodJobTexture);
		}
		// The success overlay button clears the static pause flag and then loads firelevel4.
		if(levelSuccess_bool){
			if(GUI.Button(new Rect(204*scalex,273*scaley, 113*scalex, 40*scaley),string.Empty,btn)){
				pauseGame_bool=false;
				Application.LoadLevel("firelevel4");
			}
		}
		if(levelFail_bool){
			// On the fail overlay, the left button goes to scene 5 and the right one reloads
			// Racing1.
			if(GUI.Button(new Rect(196*scalex,275*scaley, 40*scalex, 40*scaley), string.Empty, btn)){
				pauseGame_bool=false;
				Application.LoadLevel(5);
			}
			if(GUI.Button(new Rect(251*scalex,275*scaley, 40*scalex, 40*scaley),string.Empty, btn)){
				pauseGame_bool=false;
				Application.LoadLevel("Racing1");
			}
		}
	}
	
}
