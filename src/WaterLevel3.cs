/*
 * Aims and fires the water hose from touch input in the parachute level, and owns the static pause
 * flag play_bool1. The parachute scripts and the spawner read this flag. A touch that begins
 * outside the pause area starts the water, and its sound unless sound is off. Dragging bends the
 * stream by changing gravity. Lifting the finger or failing the level stops and clears the water.
 * OnGUI toggles play_bool1 with one button.
 */
using UnityEngine;

public class WaterLevel3 : MonoBehaviour {
	
	public GameObject fire1_obj;
	public GameObject fire2_obj;
	public GameObject water;
	public static bool fire2col_bool=false;
	public Vector2 touchValue;
	public string labelS;
	private float degreesPerSecond=45.0f;
	public bool rotate_bool;
	private int i;
	public static bool fire1col_bool=false;
	BoxCollider box_collider;
	private float scale;
	private float scalex;
	private Rect pauseRect;
	private Vector3 inputGuiPosition;
	/// <summary>
	/// True means paused; parachutes turn kinematic and touches are ignored while it is set.
	/// </summary>
	public static bool play_bool1;
	public GUIStyle play_style;
	public GUIStyle pause_style;
	// Use this for initialization
	void Start () {
		AudioListener.pause=false;
		audio.mute=true;
		scalex=Screen.width/480.0f;
		// The aspect ratio: 1.5 on 480x320.
		scale=Screen.width/(float)Screen.height;
		i=0;
		// Water lifetime equals scalex seconds, for example 1 s at 480 wide and 2 s at 960.
		water.particleSystem.startLifetime=scalex;
		water.particleSystem.Pause();
		play_bool1=false;
		// This exclusion area is 100x100 design units, larger than the 30x30 pause button, so
		// touches near the button do not start the water.
		pauseRect=new Rect(0*Screen.width/480, 50*Screen.height/320, 100*Screen.width/480, 100*Screen.height/320);
	}

	// Update is called once per frame
	void Update ()
	{
		
		if(Level3BG.levelFail_bool){
			water.particleSystem.Pause();
			water.particleSystem.Clear();
			audio.mute=true;
		}
		if(!play_bool1)
		{	
			foreach (Touch touch in Input.touches) {
				if (Input.touchCount >0) {
					inputGuiPosition=touch.position;
          			inputGuiPosition.y=Screen.height-inputGuiPosition.y;
	   				if(touch.phase==TouchPhase.Began && !play_bool1){
						// Remembers the starting height so the Moved phase can tell which way the
						// finger went.
						touchValue.y=touch.position.y;
						if(!pauseRect.Contains(inputGuiPosition)){
							water.particleSystem.Play();
							if(!OptionScreen.soundoff_bool){
								audio.mute=false;
							}
						}else{
							print ("touch-began");
							audio.mute=true;
						}
					}
					if(touch.phase==TouchPhase.Moved){
					water.particleSystem.Play();
						// Moving down adds 2 to gravity and moving up subtracts 2, so three
						// downward move events raise it by 6. The stored y is then updated so each
						// event counts once.
						if(touchValue.y>touch.position.y){
							water.particleSystem.gravityModifier+=2.0f;
						}if(touchValue.y<touch.position.y){
							water.particleSystem.gravityModifier-=2.0f;
						}
						touchValue.y=touch.position.y;
					}
					
					if(touch.phase==TouchPhase.Ended){
					water.particleSystem.Pause();
					water.particleSystem.Clear();
					audio.mute=true;
					}
				}
			}
		}
	}
	
	void OnGUI(){
	if(!play_bool1){
		if(!Level3BG.levelFail_bool){
		// Both buttons share one rect; the pause style shows while running and the play style
		// while paused, and neither shows after a fail.
		if(GUI.Button(new Rect(0*Screen.width/480,50*Screen.height/320,30*Screen.width/480,30*Screen.height/320),string.Empty,pause_style)){
			play_bool1=true;
		}
		}
	}
	if(play_bool1){
		if(!Level3BG.levelFail_bool){
		if(GUI.Button(new Rect(0*Screen.width/480,50*Screen.height/320,30*Screen.width/480,30*Screen.height/320),string.Empty,play_style)){
			play_bool1=false;
		}
		}
	  }
	}
	 void OnParticleCollision(GameObject other){
		if(other.name=="fireparticles1"){
			
		}
		if(other.name=="fireparticles2"){
			
		}
	}
	private GameObject reduceParticlesSize(GameObject obj){
		if(obj!=null){
		 // Fires larger than 0.5 shrink by 0.3 times the aspect ratio and lose 0.02 times it from
		 // the collider's z size; a null object is returned as it is.
		 if(obj.particleSystem.startSize>0.5f){
			box_collider = obj.collider as BoxCollider;
			if (box_collider != null) {
				box_collider.size = new Vector3(box_collider.size.x, box_collider.size.y, box_collider.size.z - (0.02f * scale));
			}
			obj.particleSystem.startSize=obj.particleSystem.startSize-(.3f*scale);
		 }
	   }
	return obj;	
	}		
	private GameObject checkParticlesSize(GameObject obj){
		return obj;
	}
}
