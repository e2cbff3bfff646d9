/*
 * Options screen that routes by build index: the Escape or Home key and the top-left button load
 * index 1, and two other buttons load indexes 4 and 3. It also toggles the static soundoff_bool,
 * which waterAnim_5 reads to keep its audio muted. The flag lives only in memory, and nothing here
 * saves it.
 */
using UnityEngine;

public class OptionScreen : MonoBehaviour {
	
	public GUIStyle btn;
	public GUIStyle sound_off;
	
	/// <summary>
	/// Static, so the setting survives scene loads for the rest of the session.
	/// </summary>
	public static bool soundoff_bool = false;
	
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
			Application.LoadLevel(1);
	    }
    }
	
	GameObject scaleObject(GameObject obj){
		obj.transform.position = new Vector3(obj.transform.position.x * scalex , obj.transform.position.y * scaley , obj.transform.position.z);
		obj.transform.localScale=new Vector3(obj.transform.localScale.x * scalex, obj.transform.localScale.y * scaley, obj.transform.localScale.z );
		return obj;
	}
	
	void OnGUI(){
		if(GUI.Button(new Rect(  11  *Screen.width/480.0f,8*Screen.height/320.0f,  46*Screen.width/480.0f,  46*Screen.height/320.0f) , "", btn) ){
				Application.LoadLevel(1);	
		}
		
		if(GUI.Button(new Rect(  154 * Screen.width/480.0f , 153*Screen.height/320.0f , 154*Screen.width/480.0f, 38 *Screen.height/320.0f) , "", btn) ){
			Application.LoadLevel(4);
			
			print("instruction");
			 
		}
		
		if(GUI.Button(new Rect(  154 * Screen.width/480.0f , 201*Screen.height/320.0f , 154*Screen.width/480.0f, 38 *Screen.height/320.0f) , "", btn) ){
			print("About");
			Application.LoadLevel(3);
			
		}
		
		// The same rect is drawn with one of two styles: sound_off while muted and btn otherwise.
		// The button therefore shows the current state, and each click flips it.
		if(soundoff_bool){
			if(GUI.Button(new Rect(  154 * Screen.width/480.0f , 104*Screen.height/320.0f , 154*Screen.width/480.0f, 38 *Screen.height/320.0f) , "", sound_off) ){
				print("sound on"); 
				soundoff_bool = false;
			}
		}else{
			if(GUI.Button(new Rect(  154 * Screen.width/480.0f , 104*Screen.height/320.0f , 154*Screen.width/480.0f, 38 *Screen.height/320.0f) , "", btn) ){
				print("sound on");
				soundoff_bool = true;
			}
		}
			
		
	}
}
