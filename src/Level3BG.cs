/*
 * Sets up the parachute level: it scales the scene to the 480x320 design size and resets the
 * static life and score counters. OnGUI shows these counters and a try-again overlay. The
 * parachute scripts read scalex, lower leave_count, raise score_count and set levelFail_bool. This
 * class only displays that state and offers buttons for leaving or retrying.
 */
using UnityEngine;

public class Level3BG : MonoBehaviour {
	public static bool levelFail_bool;
	public static int currentLevel=13;
	public Rect tryagainRect;
	public Texture tryagainTexture;
	public GUIStyle btn;
	public GameObject bg_obj;
	public GameObject brigade_obj;
	public GameObject water1_obj;
	public GameObject fireman_obj;
	public GameObject particle1_obj;
	public GameObject particle2_obj;
	public GameObject upperCube_obj;
	public float screen_w;
	public float screen_h;
	public Camera camera;
	public static float scalex;
	public static float scaley;
	private Vector3 inputGuiPosition;
	public static int score_count;
	public static int leave_count;
	public GUIStyle textFont;
	// Use this for initialization
	void Start () {
		levelFail_bool=false;
		screen_w=Screen.width;
		screen_h=Screen.height;
		scalex=Screen.width/480.0f;
		scaley=Screen.height/320.0f;
		camera.orthographicSize=screen_h/2;
		bg_obj=scaleObject(bg_obj);
		fireman_obj=scaleObject(fireman_obj);
		brigade_obj=scaleObject(brigade_obj);
		upperCube_obj=scaleObject(upperCube_obj);
		// Ten lives; MoveRParachute and MoveYParachute take one away for each parachute that falls
		// out while its fire still exists.
		leave_count=10;
		score_count=0;
		// Reset here because the static keeps its value across scene loads; the retry button loads
		// this build index.
		currentLevel=13;
		// Particle size and lifetime grow with screen width; on a 960-wide screen both double.
		water1_obj.particleSystem.startSize=water1_obj.particleSystem.startSize*scalex;
		water1_obj.particleSystem.startLifetime=water1_obj.particleSystem.startLifetime*scalex;
		tryagainRect=new Rect(0,0,screen_w,screen_h);
		particle1_obj.transform.position= new Vector3(144*scalex,250*scaley,20);
		particle1_obj.transform.localScale= new Vector3(50*scalex,50*scaley,1);
		particle2_obj.transform.position= new Vector3(144*scalex,250*scaley,20);
		particle2_obj.transform.localScale= new Vector3(50*scalex,50*scaley,1);
		
			}
	
	// Update is called once per frame
	
	void Update () {
		
		if(Input.GetKeyDown (KeyCode.Escape)||Input.GetKeyDown(KeyCode.LeftArrow)){
			// Escape or the left arrow returns to the LevelSelection scene.
			Application.LoadLevel("LevelSelection");
		}
	}
	
	/* object scaling and resizing*/
	
	private GameObject scaleObject(GameObject obj){
		obj.transform.position=new Vector3(obj.transform.position.x*scalex,obj.transform.position.y*scaley,obj.transform.position.z);
		obj.transform.localScale = new Vector3 ((obj.transform.localScale.x)*scalex, (obj.transform.localScale.y)*scaley,obj.transform.localScale.z);
		return obj;
	}
	void OnGUI(){
		
		if(levelFail_bool){
			
			GUI.DrawTexture(tryagainRect, tryagainTexture);
			// Left overlay button loads scene index 5 and right one reloads currentLevel; neither
			// clears levelFail_bool, which Start resets on load.
			if(GUI.Button(new Rect(196*scalex,275*scaley, 40*scalex, 40*scaley), string.Empty, btn)){
				Application.LoadLevel(5);
			}
			if(GUI.Button(new Rect(251*scalex,275*scaley, 40*scalex, 40*scaley),string.Empty, btn)){
				Application.LoadLevel(currentLevel);
			}
		}
		// Labels use the design-to-screen ratio inline; the target of 20 matches the score that
		// ends the level in the parachute scripts.
		GUI.Label(new Rect(0*Screen.width/480,0*Screen.height/320, 300*Screen.width/480, 100*Screen.height/320), "Target: "+score_count+"/20",textFont);
		GUI.Label(new Rect(0*Screen.width/480,25*Screen.height/320, 100*Screen.width/480, 100*Screen.height/320), "Life: "+leave_count,textFont);
	}
}
