/*
 * Shows the level grid and gates each level button on the highest unlocked level, which is stored
 * under the PlayerPrefs key unlockLevel. When the key is absent, the stored value defaults to
 * level_Unlocked. Level 1 is always drawn the same way. Levels 2 to 4 use the blank style once
 * unlocked and Fontstyle1 otherwise, and each click rechecks the stored value before loading
 * Racing1 to Racing4. waterAnim_5 raises the stored value and the static level_Unlocked after a
 * win.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {
	
	public GUIStyle btn;
	public GUIStyle blank;
	public GUIStyle Fontstyle1;
	
	public static int level_toUnlock;
	public static int level_Unlocked = 1;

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
		
		// Resets the static default to 1 on each visit, so a missing key reads as only the first
		// level being unlocked.
		level_Unlocked=1;
		camera.orthographicSize = screen_h/2;
		
		bg_obj = scaleObject(bg_obj);
		
		PlayerPrefs.GetInt("unlockLevel" , level_Unlocked);
		PlayerPrefs.Save();
		
		Debug.Log("check unlocking"+PlayerPrefs.GetInt("unlockLevel" , level_Unlocked));
	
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
		
		// Level 1 has no style switch: it needs a stored value of at least 1, which the default of
		// 1 satisfies.
		if(GUI.Button(new Rect(  169*scalex,105 * scaley ,57*scalex,62*scaley) , "", blank) ){
			 
			if(PlayerPrefs.GetInt("unlockLevel" , level_Unlocked) >= 1){
				Application.LoadLevel("Racing1");	
				
			}
		}
		
		// Example: with a stored value of 3, levels 2 and 3 draw with blank and level 4 with
		// Fontstyle1. Clicking level 4 then does nothing, because the inner check fails.
		if(PlayerPrefs.GetInt("unlockLevel" , level_Unlocked) >= 2){
			if(GUI.Button(new Rect(  254*scalex,106 * scaley ,57*scalex,62*scaley) , "", blank) ){
				
				if(PlayerPrefs.GetInt("unlockLevel" , level_Unlocked) >= 2){
				 	Application.LoadLevel("Racing2");	
					
				}
			}	
		}else{
			if(GUI.Button(new Rect(  254*scalex,106 * scaley ,57*scalex,62*scaley) , "", Fontstyle1) ){
				
				if(PlayerPrefs.GetInt("unlockLevel" , level_Unlocked) >= 2){
				 	Application.LoadLevel("Racing2");	
					
				}
			}
		}
		
		
		
		if(PlayerPrefs.GetInt("unlockLevel" , level_Unlocked) >= 3){
			if(GUI.Button(new Rect(  169*scalex,177 * scaley ,57*scalex,62*scaley) , "", blank) ){
				
				if(PlayerPrefs.GetInt("unlockLevel" , level_Unlocked) >= 3){
				 	Application.LoadLevel("Racing3");	
					
				}
			}
		}else{
			if(GUI.Button(new Rect(  166*scalex,177 * scaley ,57*scalex,62*scaley) , "", Fontstyle1) ){
				
				if(PlayerPrefs.GetInt("unlockLevel" , level_Unlocked) >= 3){
				 	Application.LoadLevel("Racing3");	
					
				}
			}
		}
		
		
		
		if(PlayerPrefs.GetInt("unlockLevel" , level_Unlocked) >= 4){
			if(GUI.Button(new Rect(  254*scalex,177 * scaley ,57*scalex,62*scaley) , "", blank) ){
				
				if(PlayerPrefs.GetInt("unlockLevel" , level_Unlocked) >= 4){
				 	Application.LoadLevel("Racing4");	
					
				}
			}
		}else{
			if(GUI.Button(new Rect(  254*scalex,177 * scaley ,57*scalex,62*scaley) , "", Fontstyle1) ){
				
				if(PlayerPrefs.GetInt("unlockLevel" , level_Unlocked) >= 4){
				 	Application.LoadLevel("Racing4");	
					
				}
			}
		}
		
		
		// Back button, sized inline from the screen dimensions; this gives the same result as the
		// scalex and scaley rects.
		if(GUI.Button(new Rect(  11  *Screen.width/480.0f,8*Screen.height/320.0f,  46*Screen.width/480.0f,  46*Screen.height/320.0f) , "", btn) ){
				Application.LoadLevel("MainMenu");	
		}
	}
}
