/*
 * Start derives scale factors from a 480 by 320 design and applies them to the background; after
 * that, Update and OnGUI only watch for leaving the screen.
 */
using UnityEngine;

/// <summary>
/// Instructions screen; the back key and the on-screen button both load MainMenu.
/// </summary>
public class Instruction : MonoBehaviour {
	
	public GUIStyle btn;

	public GameObject bg_obj;
	
	public float screen_w;
	public float screen_h;
	public Camera camera;
	public static float scalex;
	public static float scaley;
	
    void Start () {
		screen_w = Screen.width;
		screen_h = Screen.height;
		
		scalex = Screen.width/480.0f;
		scaley = Screen.height/320.0f;
		
		camera.orthographicSize = screen_h/2;
		
		bg_obj = scaleObject(bg_obj);
		
    }
	
    void Update () {
		if(Input.GetKeyDown (KeyCode.Escape) || Input.GetKeyDown (KeyCode.Home)){
			Application.LoadLevel("MainMenu");
	    }
    }
	
	GameObject scaleObject(GameObject obj){
		obj.transform.position = new Vector3(obj.transform.position.x * scalex , obj.transform.position.y * scaley , obj.transform.position.z);
		obj.transform.localScale=new Vector3(obj.transform.localScale.x * scalex, obj.transform.localScale.y * scaley, obj.transform.localScale.z );
		return obj;
	}
	
	void OnGUI(){
		
		// Computes the factors inline from the screen size instead of using scalex and scaley,
		// which gives the same values; on 480x320 the button is 50 by 50 pixels at (9, 7).
		if(GUI.Button(new Rect(  9  *Screen.width/480.0f,7*Screen.height/320.0f,  50*Screen.width/480.0f,  50 *Screen.height/320.0f) , "", btn) ){
				Application.LoadLevel("MainMenu");	
		}
	}
}
