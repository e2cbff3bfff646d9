/*
 * Shows a scrollable about panel laid out in 480 by 320 design units, with a top-left button back
 * to MainMenu and a button inside the scrolled content that opens a web page. Start computes the
 * scale factors and stretches the background, Update quits the app on Escape or Home, and OnGUI
 * draws the controls on every GUI pass.
 */
using UnityEngine;

public class About : MonoBehaviour {
	public GUISkin style;
	public GUIStyle Fontstyle1;
	public GUIStyle abtStyle;
	
	public GUIStyle blank;
	public GUIStyle btn;

	public GameObject bg_obj;
	
	public float screen_w;
	public float screen_h;
	public Camera camera;
	public static float scalex;
	public static float scaley;
	
	Vector2 scrollViewVector = Vector2.zero;
	
	
    void Start () {
		screen_w = Screen.width;
		screen_h = Screen.height;
		
		// The design resolution is 480x320, so on a 960x640 screen scalex and scaley are both 2
		// and every rect and object below doubles in size.
		scalex = Screen.width/480.0f;
		scaley = Screen.height/320.0f;
		
		// Half the pixel height makes one world unit equal one screen pixel, so pixel-based object
		// positions line up with the GUI.
		camera.orthographicSize = screen_h/2;
		
		bg_obj = scaleObject(bg_obj);
		
    }
	
    void Update () {
		if(Input.GetKeyDown (KeyCode.Escape) || Input.GetKeyDown (KeyCode.Home)){
			Application.Quit();
	    }
    }
	
	/// <summary>
	/// Multiplies position and scale on x and y by the current factors and leaves z alone; calling
	/// it twice on the same object would scale it twice.
	/// </summary>
	GameObject scaleObject(GameObject obj){
		obj.transform.position = new Vector3(obj.transform.position.x * scalex , obj.transform.position.y * scaley , obj.transform.position.z);
		obj.transform.localScale=new Vector3(obj.transform.localScale.x * scalex, obj.transform.localScale.y * scaley, obj.transform.localScale.z );
		return obj;
	}
	
	void OnGUI(){
		
		if(GUI.Button(new Rect(8*scalex,6*scaley,50*scalex,50*scaley),"",blank)){
					Application.LoadLevel("MainMenu");
                }
		
		GUI.skin = style;
		// The content rect is 1000 design units tall against a 162-unit view, so it scrolls
		// vertically. The label and link button use content coordinates that start at y 100, so
		// both scroll with it.
		scrollViewVector = GUI.BeginScrollView(new Rect(0, 100*scaley,  400*scalex, 162*scaley), scrollViewVector, new Rect( 0,100*scaley ,242*scalex,1000*scaley ),style.horizontalScrollbarThumb, style.verticalSlider);
		
			GUI.Label(new Rect(112*scalex,100*scaley, 242 * scalex, 1000 * scaley ),"",abtStyle);
			
			 if(GUI.Button(new Rect( 120*scalex, 540*scaley , 260 * scalex, 20 * scaley ),"",Fontstyle1)){
				Application.OpenURL("http://www.channel.example/comedy/feedback.php");
			}
			
		GUI.EndScrollView();
		
		
	}
}
