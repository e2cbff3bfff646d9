/*
 * Runs the spray and the timer of the fire level. Touches aim and bend a water particle stream,
 * and water particles that hit objects named Fire_1 to Fire_5 shrink those fires until they are
 * destroyed. A 1:30 countdown raises BGFIRE2.levelFail_bool at 0:00, while clearing all five fires
 * saves an unlock and loads build index 5. The static play_bool2 is the pause flag: an OnGUI
 * button toggles it, and LaderHandling reads it too.
 */
using UnityEngine;

public class WaterAni : MonoBehaviour {
	public Vector2 touchValue;
	public GameObject character;
	public GameObject water;
	public GameObject fire1_obj;
	public GameObject fire2_obj;
	public GameObject fire3_obj;
	public GameObject fire4_obj;
	public GameObject fire5_obj;
	private BoxCollider box_collider;
	private float degreesPerSecond = 45.0f;
	private float scale;
	private bool direction_check;
	private int i ;
	public float scalex;
	private int count_;
	private int milisec;
	private int sec;
	private int min;
	public GUIStyle style;
	public static bool play_bool2;
	private Rect pauseRect2;
	private Vector3 inputGuiPosition2;
	public GUIStyle play_style;
	public GUIStyle pause_style;
	// Use this for initialization
	void Start () {
		AudioListener.pause=false;
		audio.mute=true;
		scalex=Screen.width/480.0f;
		// The aspect ratio: 1.5 on 480 by 320.
		scale=Screen.width/(float)Screen.height;
		direction_check=false;
		water.transform.eulerAngles=new Vector3(355,90,90);
		water.particleSystem.Pause();
		count_=0;
		min=1;
		sec=30;
		milisec=0;
		if(OptionScreen.soundoff_bool==true){
			audio.mute=true;
		}
		play_bool2=false;
		// This pause zone is measured in 480 by 320 units from the top. It contains the pause
		// button drawn at 0,60, so tapping that button does not start the spray.
		pauseRect2=new Rect(0*Screen.width/480.0f,30*Screen.height/320.0f,100*Screen.width/480.0f,100*Screen.height/320.0f);
	}
	void Update () {
		if(BGFIRE2.levelFail_bool==true){
			water.particleSystem.Pause();
			water.particleSystem.Clear();
			audio.mute=true;
		}
		if(!play_bool2 && !BGFIRE2.levelFail_bool ){
			// milisec counts frames, not milliseconds. The clock loses one second every 60 frames,
			// so the real duration depends on the frame rate.
			if(milisec<61){
				milisec=milisec+1;
				if(milisec>= 60){
					milisec=0;
					if(min>=0 && sec>=1){
						sec=sec-1;
					}
					// A second after 1:00 the clock rolls to 0:59.
					else if(sec<=1 && min==1){
						sec=59;
						min=min-1;
					}
				}
			}
			// Trace from 1:30: the seconds fall to 1:00, the clock rolls to 0:59, then falls to
			// 0:00, which fails the level.
			if(min==0 && sec==0){
				Debug.Log("check condition");
				BGFIRE2.levelFail_bool=true;
			}
			// Destroyed fires compare equal to null through Unity's overloaded equality, so this
			// holds once all five fires are out.
			if(fire1_obj==null&&fire2_obj==null&&fire3_obj==null&&fire4_obj==null&&fire5_obj==null){
			//level unlock
				if(PlayerPrefs.GetInt("unlockLevel",LevelSelection.level_Unlocked) == 3){
					LevelSelection.level_Unlocked=4;
					PlayerPrefs.SetInt("unlockLevel",LevelSelection.level_Unlocked);
					PlayerPrefs.Save();
				}
				Application.LoadLevel(5);
			}
			count_=count_ +1;
			foreach (Touch touch in Input.touches) {
				if (Input.touchCount > -1) {
					inputGuiPosition2=touch.position;
					// Touch y counts from the bottom and GUI y from the top, so y is flipped
					// before testing the pause zone.
					inputGuiPosition2.y=Screen.height-inputGuiPosition2.y;
					if (touch.phase == TouchPhase.Began && !play_bool2) {
						touchValue.y=touch.position.y;
						if(!pauseRect2.Contains(inputGuiPosition2)){
							water.particleSystem.Play();
							if(OptionScreen.soundoff_bool==false){
								audio.mute=false;
							}
							// A touch on the left half turns the character left by mirroring its x
							// scale and points the spray at -90 degrees; a touch on the right half
							// faces it right.
							if (touch.position.x < Screen.width / 2) {
								character.transform.localScale=new Vector3(-1,character.transform.localScale.y,character.transform.localScale.z);
								water.transform.eulerAngles=new Vector3(0,-90,0);
								direction_check=true;
							}else {
								character.transform.localScale=new Vector3(1,character.transform.localScale.y,character.transform.localScale.z);
								water.transform.eulerAngles=new Vector3(0,90,0);
								direction_check=false;
							}
						}
						else{
							print("touch-began");
							audio.mute=true;
						}
					}
					// Dragging down adds 3 to the spray's gravity and dragging up removes 3, the
					// same in both facing directions. touchValue then keeps the latest y, so each
					// move is measured from the previous one.
					if (touch.phase == TouchPhase.Moved) {
						water.particleSystem.Play();
						if(!direction_check){
							if(touchValue.y > touch.position.y){
								water.particleSystem.gravityModifier=water.particleSystem.gravityModifier + 3;
							}
							if(touchValue.y < touch.position.y){
								water.particleSystem.gravityModifier=water.particleSystem.gravityModifier - 3;
							}
						}
						if(direction_check){
							if(touchValue.y > touch.position.y){
								water.particleSystem.gravityModifier=water.particleSystem.gravityModifier + 3;
							}
							if(touchValue.y < touch.position.y){
								water.particleSystem.gravityModifier=water.particleSystem.gravityModifier - 3;
							}
						}
						touchValue.y=touch.position.y;
					}
					
					if (touch.phase == TouchPhase.Ended) {
						water.particleSystem.Pause();
						water.particleSystem.Clear();
						audio.mute=true;
					}
				}
			}
		}
	}
	void OnGUI(){
		if(!play_bool2 && !BGFIRE2.levelFail_bool){
		// The fires pause along with the game. The water is stopped and cleared, and the play
		// button does not restart it; only the next touch does.
		if( GUI.Button(new Rect(0*Screen.width/480.0f,60*Screen.height/320.0f, 30*Screen.width/480.0f, 30*Screen.height/320.0f),string.Empty,pause_style)){
					play_bool2=true;
					if(fire1_obj!=null){
						fire1_obj.particleSystem.Pause();}
					if(fire2_obj!=null){
						fire2_obj.particleSystem.Pause();}
					if(fire3_obj!=null){
						fire3_obj.particleSystem.Pause();}
					if(fire4_obj!=null){
						fire4_obj.particleSystem.Pause();}
					if(fire5_obj!=null){
						fire5_obj.particleSystem.Pause();}
					water.particleSystem.Pause();
					water.particleSystem.Clear();
				}
			}
			if(play_bool2 && !BGFIRE2.levelFail_bool){
				if(GUI.Button(new Rect(0*Screen.width/480.0f,60*Screen.height/320.0f, 30*Screen.width/480.0f, 30*Screen.height/320.0f),string.Empty,play_style)){
					play_bool2=false;
					if(fire1_obj!=null){
						fire1_obj.particleSystem.Play();}
					if(fire2_obj!=null){
						fire2_obj.particleSystem.Play();}
					if(fire3_obj!=null){
						fire3_obj.particleSystem.Play();}
					if(fire4_obj!=null){
						fire4_obj.particleSystem.Play();}
					if(fire5_obj!=null){
						fire5_obj.particleSystem.Play();}
				}
			}
			// Seconds are not zero-padded, so 1:05 shows as "Time:- 1 :5".
			GUI.Label(new Rect(0*Screen.width/480.0f,0*Screen.height/320.0f, 100*Screen.width/480.0f, 45*Screen.height/320.0f),"Time:- "+min+" :"+sec,style);
	}
	void OnParticleCollision(GameObject other) {
		if(other.gameObject.name == "Fire_1"){
			print("Fire_1");
			fire1_obj=reduceParticlesSize(fire1_obj);
		}
		if(other.gameObject.name == "Fire_2"){
			print("Fire_2");
			fire2_obj=reduceParticlesSize(fire2_obj);
		}
		if(other.gameObject.name == "Fire_3"){
			print("Fire_3");
			fire3_obj=reduceParticlesSize(fire3_obj);
		}
		if(other.gameObject.name == "Fire_4"){
			print("Fire_4");
			fire4_obj=reduceParticlesSize(fire4_obj);
		}
		if(other.gameObject.name == "Fire_5"){
			print("Fire_5");
			fire5_obj=reduceParticlesSize(fire5_obj);
		}
	}
	/// <summary>
	/// Each hit cuts the start size by 0.2*scale and a box collider's x and z by 0.1*scale. At 480
	/// by 320, scale is 1.5, so a start size of 1.4 drops to about 1.1, 0.8 and 0.5, and the next
	/// hit destroys the fire.
	/// </summary>
	GameObject reduceParticlesSize(GameObject obj){
			if(obj!=null){
			if(obj.particleSystem.startSize<=0.5f){
					Destroy(obj);
				}else{
					box_collider=obj.collider as BoxCollider;
					if(box_collider!=null){
						box_collider.size=new Vector3(box_collider.size.x - 0.1f *scale,
						                                box_collider.size.y,
						                                box_collider.size.z - 0.1f * scale);
						Debug.Log("collide_"+obj.particleSystem.startSize);
					}
					obj.particleSystem.startSize=obj.particleSystem.startSize-0.2f * scale;
				}
			}
		return obj;
	}
}
