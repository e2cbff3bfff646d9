/*
 * Drives the player's water jet in the fire level and decides the level's outcome. Update counts
 * frames while a touch is held and steps the water gauge down every 300 frames; at frame 3000 it
 * sets BGFIRE5.levelFail_bool. Touches start and stop the jet, and vertical drags bend it by
 * changing gravityModifier. OnParticleCollision shrinks fires hit by the jet through
 * reduceParticlesSize and pushes the car toward the wall. Once both fires are gone, Update saves
 * the unlock and returns to LevelSelection, and OnGUI's pause toggle freezes Update's logic and
 * the fire emitters.
 */
using UnityEngine;

public class waterAnim_5 : MonoBehaviour {
	
	float degreesPerSecond = 45.0f;    // rotation speed in degrees per second
	/// <summary>
	/// Last touch y seen during a drag, used to tell upward moves from downward ones.
	/// </summary>
	public Vector2 touchValue;
	
	public GameObject water ;
	public GameObject water_level ;
	public GameObject car;
	
	public GameObject fire1_obj;
	public GameObject Fireman;
	
	public GameObject fire2_obj;
	public GameObject car2;
	
	public GameObject car_capat;
	
	public GameObject open_Wall;
		
	BoxCollider box_collider;
	
	float scale;
	int i;
	
	float scalex;
	float scaley;
	Vector3 movement;
	bool fire1_exist;
	/// <summary>
	/// Latched true once the car reaches its end stop; after that, further hits no longer move it.
	/// </summary>
	bool capat_bool ;
	public AudioClip waterClip;
	
	/// <summary>
	/// True only while a touch that began outside the pause area is held; it gates count_.
	/// </summary>
	bool start_bool;
	/// <summary>
	/// Frames spent spraying so far; at 60 frames per second, 3000 frames is fifty seconds.
	/// </summary>
	int count_;
	Rect pauseRect;
	
	/// <summary>
	/// True while paused; Update then skips everything except the fail check.
	/// </summary>
	bool play_bool;
	public GUIStyle play_style;
	public GUIStyle pause_style;
	
	Vector3 inputGuiPosition;
	

	// Use this for initialization
	void Start () {
	
		AudioListener.pause=false;
		// The jet starts silent; sound is unmuted only when a spray begins and the sound option
		// allows it.
		audio.mute=true;
		
		scalex = Screen.width/480.0f;
		// The aspect ratio: 1.5 on 480x320, under 1 on a portrait screen.
		scale = Screen.width/ (float)Screen.height;
		scaley = Screen.height/320.0f;
		
		// The start size is set to 75 without screen scaling, and the rotation below sets the
		// jet's aim.
		water.particleSystem.startSize = 75f;
		
		water.transform.eulerAngles = new Vector3(330, 90, 90);
		
		fire1_exist = false;
		capat_bool = false;
		
		// The emitter stays paused until a touch begins the spray.
		water.particleSystem.Pause();
		
		audio.volume = 1;
		
		count_ = 0;
		
		
		if(OptionScreen.soundoff_bool){
			audio.mute = true;
		}
		
		play_bool = false;
		
		// A 100 by 100 design area in the top-left corner that contains the pause button; touches
		// that begin here do not start the spray.
		pauseRect = new Rect(  0  *Screen.width/480.0f,0*Screen.height/320.0f,  100*Screen.width/480.0f,  100*Screen.height/320.0f) ;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Runs even while paused, so a failed level always silences and empties the jet.
		if(BGFIRE5.levelFail_bool){
				water.particleSystem.Pause();
				water.particleSystem.Clear();
				audio.mute = true;
		}
		
		if(!play_bool && !BGFIRE5.levelFail_bool){
			// Only exact multiples of 300 match a case. At count_ 300 the gauge height becomes
			// 45*scaley, at 600 it becomes 40*scaley, and it drops by 5 at each step until it
			// reaches 0 at 3000, which also fails the level.
			switch(count_){
				case 300: 
						water_level.transform.localScale = new Vector3(water_level.transform.localScale.x,45*scaley, water_level.transform.localScale.z );
				break;
				
				case 600: 
						water_level.transform.localScale = new Vector3(water_level.transform.localScale.x,40*scaley, water_level.transform.localScale.z );
				break;
				
				case 900: 
						water_level.transform.localScale = new Vector3(water_level.transform.localScale.x,35*scaley, water_level.transform.localScale.z );
				break;
				
				case 1200: 
						water_level.transform.localScale = new Vector3(water_level.transform.localScale.x,30*scaley, water_level.transform.localScale.z );
				break;
				
				case 1500: 
						water_level.transform.localScale = new Vector3(water_level.transform.localScale.x,25*scaley, water_level.transform.localScale.z );
				break;
				
				case 1800: 
						water_level.transform.localScale = new Vector3(water_level.transform.localScale.x,20*scaley, water_level.transform.localScale.z );
				break;
				
				case 2100: 
						water_level.transform.localScale = new Vector3(water_level.transform.localScale.x,15*scaley, water_level.transform.localScale.z );
				break;
				
				case 2400: 
						water_level.transform.localScale = new Vector3(water_level.transform.localScale.x,10*scaley, water_level.transform.localScale.z );
				break;
				
				case 2700: 
						water_level.transform.localScale = new Vector3(water_level.transform.localScale.x,5*scaley, water_level.transform.localScale.z );
				break;
				
				case 3000:{ 
						water_level.transform.localScale = new Vector3(water_level.transform.localScale.x,0*scaley, water_level.transform.localScale.z );
						BGFIRE5.levelFail_bool = true;
						
						}
				break;
			}
			
			// count_ advances only while start_bool is set, so the level's time runs only while
			// the player is spraying.
			if(start_bool){
				count_ ++;
				print("count_:-"+count_);
			}
			
			// A destroyed object compares equal to null under Unity's equality operator, so this
			// holds once both fires have been destroyed.
			if(fire1_obj == null && fire2_obj == null){
				
				// Raises the stored unlock from 1 to 2 only; a player already past level 1 keeps
				// their higher value.
				if(PlayerPrefs.GetInt("unlockLevel",LevelSelection.level_Unlocked) == 1 ){
					LevelSelection.level_Unlocked=2;
					PlayerPrefs.SetInt("unlockLevel", LevelSelection.level_Unlocked);
					PlayerPrefs.Save();
				}	
				Application.LoadLevel("LevelSelection");	
			}
			
			
			if(fire1_obj != null){
				fire1_exist = false;
			}else{
				fire1_exist = true;
				// Once fire1 is gone, the fireman walks right 0.9 units per frame and is pinned at
				// x -42 when he reaches -43.
				Fireman.transform.Translate(0.9f,0,0);
				
				if(Fireman.transform.position.x >= -43 ){
					Fireman.transform.position = new Vector3(-42, Fireman.transform.position.y, Fireman.transform.position.z);
				}
			}
			
			
			
			
			foreach (Touch touch in Input.touches)
	           	{
	        	     if(Input.touchCount >= 0)
	               	     {
						
							inputGuiPosition=touch.position;
							// Touch y counts up from the bottom of the screen and GUI y counts
							// down from the top; flipping it makes the point comparable with
							// pauseRect.
							inputGuiPosition.y = Screen.height - inputGuiPosition.y; 
							
							
	                     	//Touch began
	                     		if(touch.phase == TouchPhase.Began && !play_bool){
									// Example: on 480x320, a touch at (20, 300) becomes GUI point
									// (20, 20), which is inside pauseRect, so it mutes the audio
									// instead of spraying.
									if(!pauseRect.Contains(inputGuiPosition)){
										start_bool = true;
										water.particleSystem.Play();
										if(!OptionScreen.soundoff_bool){
											audio.mute = false;
										}									
									}else{
										print("touch-began");
										audio.mute = true;
										}
								}
	                     		
	                     	//Moving
	                     		if (touch.phase == TouchPhase.Moved){          
	                     		
	                     		water.particleSystem.Play();
	                     		
	                     		print("Position:-"+touch.position.x);
	                     		
	                     		// i is never assigned, so this branch always runs.
	                     		if (i == 0)
	                            	{
	                                	// Dragging down adds 3 to gravityModifier per move event
	                                	// and dragging up subtracts 3, so the jet arcs lower or
	                                	// higher. The change accumulates across drags.
	                                	if( touchValue.y > touch.position.y) {
	                                		water.particleSystem.gravityModifier += 3;
	                                	}
	                                	
	                                	if( touchValue.y < touch.position.y) {
	                                		water.particleSystem.gravityModifier -= 3;
	                                	}
	                            	}
	                            	touchValue.y = touch.position.y;
	                            
	                            }
	                            
	                       //Check for touchEnding
	                            if (touch.phase == TouchPhase.Ended){
	                            	// Releasing the touch stops and clears the jet and halts the
	                            	// countdown, but count_ keeps its value.
	                            	water.particleSystem.Pause();
	                            	water.particleSystem.Clear();
	                            	audio.mute = true;
	                            	start_bool = false;
	                            }
		
	              	    }	
	           	} 
		
		}
	}
	
	void OnGUI(){
		
		if(!play_bool && !BGFIRE5.levelFail_bool ){
			// Both rects cover the same spot, and only one is drawn per pass, so the button swaps
			// between pause and play.
			if(GUI.Button(new Rect(  0  *Screen.width/480.0f,4*Screen.height/320.0f,  30*Screen.width/480.0f,  30 *Screen.height/320.0f) , "", pause_style) ){
					play_bool = true;
					// The null checks are needed because a fire may already have been destroyed.
					if(fire1_obj!=null){
					fire1_obj.particleSystem.Pause();
					}
					if(fire2_obj!=null){
						fire2_obj.particleSystem.Pause();
					}
					
				}
			}
			
			
		if(play_bool && !BGFIRE5.levelFail_bool){
			if(GUI.Button(new Rect(  0  *Screen.width/480.0f,4*Screen.height/320.0f,  30*Screen.width/480.0f,  30 *Screen.height/320.0f) , "", play_style) ){
					play_bool = false;
					if(fire1_obj!=null){
					fire1_obj.particleSystem.Play();
					}
					
					if(fire2_obj!=null){
						fire2_obj.particleSystem.Play();
					}
				}
		}
			
	}
	
	 void OnParticleCollision(GameObject other){

	 	// Each particle hit on Capat_cube moves the car -0.09*scalex along its own x axis. Once
	 	// its world x reaches 152*scalex, it is pinned at 150*scalex, the wall is hidden and
	 	// capat_bool stops further moves.
	 	if(other.name== "Capat_cube"){
	 		if(!capat_bool){
	 			car_capat.transform.Translate(-0.09f*scalex,0,0);
	 		}
	 		
	 		if(car_capat.transform.position.x >= 152*scalex ){
	 			capat_bool = true;
	 			open_Wall.SetActive(false);
		 		car_capat.transform.position = new Vector3(150*scalex, car_capat.transform.position.y, car_capat.transform.position.z);
		 	}
	 		
	 	}
	 	
	 	if(other.name== "Cube_fire1"){
	 		// The field is reassigned so it follows the reference that reduceParticlesSize
	 		// returns.
	 		fire1_obj = reduceParticlesSize(fire1_obj);
	 	}
	 	
	 	if(other.name== "Cube_fire2"){
	 		fire2_obj = reduceParticlesSize(fire2_obj);
	 	}
	 	
		
	 }
	 
	 /// <summary>
	 /// Each hit shrinks start size by 0.05*scale and the box collider by 0.02*scale on x and z; at
	 /// size 0.5 or less the fire is destroyed.
	 /// </summary>
	 GameObject reduceParticlesSize(GameObject obj ){
	 		if(obj != null){
		 		// Example with scale 1.5: each hit removes 0.075, so a size of 0.6 drops to 0.525
		 		// and then to 0.45, and the next hit destroys the fire.
		 		if(obj.particleSystem.startSize <= 0.5f){
		 			Destroy(obj);
		 		}else{
		 			// The collider shrink is skipped when the fire has no BoxCollider.
		 			box_collider = obj.collider as BoxCollider;
		 			if(box_collider != null){
		 				box_collider.size = new Vector3(box_collider.size.x - 0.02f*scale , box_collider.size.y , box_collider.size.z- 0.02f*scale  );
		 			}
		 			obj.particleSystem.startSize -= 0.05f*scale;
		 		}
	 		}
	 	return obj;
	 	
	 }
	 
	
}
