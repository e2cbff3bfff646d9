/*
 * Scales the background, then after one second shows a full-screen storyboard texture. A
 * transparent full-screen button sits over the texture, and any tap on it loads build index 1.
 */
using UnityEngine;

public class Splash : MonoBehaviour {
	
	public GameObject bg_obj;
	
	public float screen_w;
	public float screen_h;
	public Camera camera;
	public static float scalex;
	public static float scaley;
	
	public Rect storyBoardRect ;
	public Texture storyBoardTexture;
	
	public bool showBoard_bool;
	public GUIStyle next;
	
    void Start () {
		screen_w = Screen.width;
		screen_h = Screen.height;
		
		scalex = Screen.width/480.0f;
		scaley = Screen.height/320.0f;
		
		storyBoardRect = new Rect(0,0,screen_w,screen_h);
		
		camera.orthographicSize = screen_h/2;
		
		bg_obj = scaleObject(bg_obj);
		
		// Invoke finds the method by name, so this string must match play exactly; renaming the
		// method would stop the board appearing.
		Invoke("play",1);
    }
	
    void Update () {
		
    }
	
	GameObject scaleObject(GameObject obj){
		obj.transform.position = new Vector3(obj.transform.position.x * scalex , obj.transform.position.y * scaley , obj.transform.position.z);
		obj.transform.localScale=new Vector3(obj.transform.localScale.x * scalex, obj.transform.localScale.y * scaley, obj.transform.localScale.z );
		return obj;
	}
	
	void play(){
		showBoard_bool=true;
	}
	
	void OnGUI(){
		
		if(showBoard_bool){
		
		GUI.DrawTexture(storyBoardRect, storyBoardTexture);
		
		
			if(GUI.Button(new Rect(  0,0,screen_w,screen_h) , "", next) ){
			//Continue
				Application.LoadLevel(1);
			}
		}
		
	}
}
