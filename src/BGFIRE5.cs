/*
 * Sets up a fire level scene. Start scales every scene object and particle emitter from the 480 by
 * 320 layout, resets the shared fail flag and records this level's build index. The static
 * levelFail_bool links this script to the others: once it turns true, OnGUI covers the screen with
 * the try-again texture and two buttons. One button loads build index 5 and the other reloads
 * currentLevel. The Escape or Home key returns to LevelSelection.
 */
using UnityEngine;

public class BGFIRE5 : MonoBehaviour {
	/// <summary>
	/// Build index that the retry button reloads; Start sets it to 11 again.
	/// </summary>
	public static int currentLevel = 11;
	
	public static bool levelFail_bool;
	
	public Rect tryagainRect ;
	public Texture tryagainTexture;
	public GUIStyle btn;

	public GameObject bg_obj;
	public GameObject fire1_obj;
	public GameObject fire2_obj;
	public GameObject fireman_obj;
	public GameObject car_obj;
	public GameObject car_obj2;
	public GameObject water_obj;
	public GameObject waterlevel_obj;
	public GameObject waterlevelBG_obj;
	public GameObject upperCube_obj;
	
	public GameObject Right_wall;
	public GameObject left_wall1;
	public GameObject left_wall2;
	public GameObject upper_wall1;
	public GameObject upper_wall2;
	public GameObject upper_wall3;
	public GameObject upper_wall4;
	
	public GameObject capat_obj;

	public float screen_w;
	public float screen_h;
	public Camera camera;
	public static float scalex;
	public static float scaley;
	
	
    void Start () {
		// Static fields outlive scene loads, so the flag must be cleared here or a reloaded level
		// would open already failed.
		levelFail_bool=false;
		screen_w = Screen.width;
		screen_h = Screen.height;
		
		scalex = Screen.width/480.0f;
		scaley = Screen.height/320.0f;
		
		camera.orthographicSize = screen_h/2;
		
		bg_obj = scaleObject(bg_obj);
		fireman_obj = scaleObject(fireman_obj);
		
		Right_wall = scaleObject(Right_wall);
		left_wall1 = scaleObject(left_wall1);
		left_wall2 = scaleObject(left_wall2);
		upper_wall1 = scaleObject(upper_wall1);
		upper_wall2 = scaleObject(upper_wall2);
		upper_wall3 = scaleObject(upper_wall3);
		upper_wall4 = scaleObject(upper_wall4);
		capat_obj = scaleObject(capat_obj);
		
		upperCube_obj = scaleObject(upperCube_obj);
		
		car_obj = scaleObject(car_obj);
		car_obj2 = scaleObject(car_obj2);
		waterlevel_obj = scaleObject(waterlevel_obj);
		waterlevelBG_obj = scaleObject (waterlevelBG_obj);
		
		fire1_obj = scaleParticles(fire1_obj);
		fire2_obj = scaleParticles(fire2_obj);
		water_obj = scaleParticles(water_obj);
		// The particle lifetime is stretched as well as the size, so on wider screens the jet
		// travels farther before its particles die.
		water_obj.particleSystem.startLifetime *= scalex;
		
		currentLevel = 11;
			
		tryagainRect = new Rect(0,0,screen_w,screen_h);
		
		print ("get booleanlevel");
    }
	
    void Update () {
		if(Input.GetKeyDown (KeyCode.Escape) || Input.GetKeyDown (KeyCode.Home)){
			Application.LoadLevel("LevelSelection");
	    }
    }
	
	GameObject scaleObject(GameObject obj){
		obj.transform.position = new Vector3(obj.transform.position.x * scalex , obj.transform.position.y * scaley , obj.transform.position.z);
		obj.transform.localScale=new Vector3(obj.transform.localScale.x * scalex, obj.transform.localScale.y * scaley, obj.transform.localScale.z );
		return obj;
	}
	
	/// <summary>
	/// Emitters are only moved, and their start size grows by scalex; their transform scale is left
	/// unchanged.
	/// </summary>
	GameObject scaleParticles(GameObject obj){
		obj.transform.position = new Vector3(obj.transform.position.x * scalex , obj.transform.position.y * scaley , obj.transform.position.z);
		obj.particleSystem.startSize *= scalex;
		return obj;
	}
	
	void OnGUI(){
		if(levelFail_bool){
		GUI.DrawTexture(tryagainRect, tryagainTexture);
			if(GUI.Button(new Rect(  196 * scalex,275* scaley,40*scalex,40*scaley), "", btn) ){
				Application.LoadLevel(5);
				
			}
			
			if(GUI.Button(new Rect(  251 * scalex,275* scaley,40*scalex,40*scaley), "", btn) ){
				Application.LoadLevel(currentLevel);
			}
		}
	}
	
}
