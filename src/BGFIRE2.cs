/*
 * Sets up a fire level laid out for a 480 by 320 screen and shows its failure screen. Start
 * resizes the placed objects, the fire particles and the water spray to fit the real screen. OnGUI
 * draws a full-screen try-again texture with two buttons once the static levelFail_bool is raised.
 * WaterAni raises that flag when its countdown reaches 0:00 and also reads it to stop play. Update
 * loads the LevelSelection scene when Escape or Left Arrow is pressed.
 */
using UnityEngine;

public class BGFIRE2 : MonoBehaviour {
	/// <summary>
	/// Static so WaterAni can raise it; statics survive a scene load, so Start clears it before
	/// each play.
	/// </summary>
	public static bool levelFail_bool;
	public Rect tryagainRect;
	public Texture tryagainTexture;
	public GUIStyle btn;
	public GameObject bg_obj;
	public GameObject fire1_obj;
	public GameObject fire2_obj;
	public GameObject fire3_obj;
	public GameObject fire4_obj;
	public GameObject fire5_obj;
	public GameObject fireman_obj;
	public GameObject car_obj;
	public GameObject water_obj;
	public GameObject upperCube_obj;
	public GameObject t1_obj;
	public GameObject t2_obj;
	public GameObject t3_obj;
	public GameObject t4_obj;
	public GameObject t5_obj;
	public GameObject t6_obj;
	public static int currentLevel=7;
	public float screen_w;
	public float screen_h;
	public Camera camera;
	public float scalex;
	public float scaley;
	void Start () {
		levelFail_bool=false;
		currentLevel=7;
		screen_w=Screen.width;
		screen_h=Screen.height;
		// These are the ratios of the real screen to 480 by 320. On 960 by 640 both are 2, so a
		// button placed at 196,275 with size 40 lands at 392,550 with size 80.
		scalex=Screen.width/480.0f;
		scaley=Screen.height/320.0f;
		// Using half the pixel height makes one world unit equal one pixel, so the scaled
		// positions line up with screen coordinates.
		camera.orthographicSize=screen_h/2;
		
		bg_obj=scaleObject(bg_obj);
		fireman_obj=scaleObject(fireman_obj);
		upperCube_obj=scaleObject(upperCube_obj);
		fire1_obj=scaleParticles(fire1_obj);
		fire2_obj=scaleParticles(fire2_obj);
		fire3_obj=scaleParticles(fire3_obj);
		fire4_obj=scaleParticles(fire4_obj);
		fire5_obj=scaleParticles(fire5_obj);
		t1_obj=scaleObject(t1_obj);
		t2_obj=scaleObject(t2_obj);
		t3_obj=scaleObject(t3_obj);
		t4_obj=scaleObject(t4_obj);
		t5_obj=scaleObject(t5_obj);
		t6_obj=scaleObject(t6_obj);
		car_obj=scaleObject(car_obj);
		tryagainRect=new Rect(0,0,screen_w,screen_h);
		// The spray's lifetime and size grow by the width ratio only; the water object's position
		// is not rescaled here.
		water_obj.particleSystem.startLifetime=water_obj.particleSystem.startLifetime * scalex;
		water_obj.particleSystem.startSize=water_obj.particleSystem.startSize * scalex;
	}
	
	void Update () {	
		if(Input.GetKeyDown(KeyCode.Escape)||Input.GetKeyDown(KeyCode.LeftArrow)){
			Application.LoadLevel("LevelSelection");
		}
	}
	//scaling of height width position rotation 
	GameObject scaleObject(GameObject obj){
		obj.transform.position= new Vector3(obj.transform.position.x * scalex,obj.transform.position.y * scaley,obj.transform.position.z);
		obj.transform.localScale= new Vector3(obj.transform.localScale.x * scalex,obj.transform.localScale.y * scaley,obj.transform.localScale.z);
		return obj;
	} 
	//scaling of particles height width position rotation 
	GameObject scaleParticles(GameObject obj){
		obj.particleSystem.transform.position= new Vector3(obj.particleSystem.transform.position.x * scalex,obj.particleSystem.transform.position.y * scaley,obj.particleSystem.transform.position.z);
		obj.particleSystem.startSize=obj.particleSystem.startSize * scalex;
		return obj;
	} 
	void OnGUI(){	
		if(levelFail_bool==true){
			GUI.DrawTexture(tryagainRect,tryagainTexture);
			//menu button
			if(GUI.Button(new Rect(196*scalex,275*scaley,40*scalex,40*scaley),string.Empty,btn)){
				Application.LoadLevel(5);
			}
			//retry level
			if(GUI.Button(new Rect(251*scalex,275*scaley,40*scalex,40*scaley),string.Empty,btn)){
				Application.LoadLevel(currentLevel);
			}
		}
	}
}
