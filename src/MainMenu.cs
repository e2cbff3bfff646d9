/*
 * Main menu with two buttons placed in 480 by 320 design coordinates, one loading LevelSelection
 * and one loading Options. Start scales the background and sets the camera so one world unit is
 * one pixel, and the Escape or Home key quits the app.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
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
			Application.Quit();
	    }
    }
	
	GameObject scaleObject(GameObject obj){
		obj.transform.position = new Vector3(obj.transform.position.x * scalex , obj.transform.position.y * scaley , obj.transform.position.z);
		obj.transform.localScale=new Vector3(obj.transform.localScale.x * scalex, obj.transform.localScale.y * scaley, obj.transform.localScale.z );
		return obj;
	}
	
	void OnGUI(){
		// Both buttons share x 102 and a size of 108 by 36; the second sits 48 units lower, at y
		// 278.
		if(GUI.Button(new Rect(  102  *Screen.width/480.0f,230*Screen.height/320.0f,  108*Screen.width/480.0f,  36 *Screen.height/320.0f) , "", btn) ){
			Application.LoadLevel("LevelSelection");	
		}
		if(GUI.Button(new Rect(  102 * Screen.width/480.0f , 278*Screen.height/320.0f , 108*Screen.width/480.0f, 36 *Screen.height/320.0f) , "", btn) ){
			Application.LoadLevel("Options");	
		}
	}
}
