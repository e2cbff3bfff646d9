/*
 * Drives the second parachute type the same way as MoveRParachute. It is frozen as kinematic while
 * WaterLevel3 is paused and removed below -225 design units, losing a life if its fire survives.
 * Water hits shrink the fire until it scores. At 20 points it may unlock level 5, but then loads
 * LevelSelection instead of scene 5.
 */
using UnityEngine;

public class MoveYParachute : MonoBehaviour {
	BoxCollider box_collider;
	public GameObject fire2_obj;
	public GameObject particle2_obj;
	private float scaley;
	// Use this for initialization
	void Start () {
		fire2_obj.particleSystem.startSize=30*Level3BG.scalex;
		scaley=Screen.height/320.0f;
	}
	
	// Update is called once per frame
	void Update () {
		if(!WaterLevel3.play_bool1){
		particle2_obj.gameObject.rigidbody2D.isKinematic=false;
		if(particle2_obj.transform.position.y<=-225*scaley){
			if(fire2_obj!=null){
				Level3BG.leave_count--;
			}
			Destroy (particle2_obj);
			print ("leave_count:-"+Level3BG.leave_count);
		}
		if(Level3BG.leave_count==0){
			Level3BG.levelFail_bool=true;
		}
		if(Level3BG.score_count==20){
				// The stored unlock only moves from 4 to 5, so replaying never lowers a higher
				// saved level.
				if(PlayerPrefs.GetInt("unlockLevel",LevelSelection.level_Unlocked)==4){
					LevelSelection.level_Unlocked=5;
					PlayerPrefs.SetInt("unlockLevel",LevelSelection.level_Unlocked);
					PlayerPrefs.Save ();
				}
			Application.LoadLevel("LevelSelection");
		}
	 }else{
			particle2_obj.gameObject.rigidbody2D.isKinematic=true;
		}					
		
	}
	void OnParticleCollision(GameObject other){
		if(fire2_obj!=null){
			// Fires at or below 0.5 in size are destroyed and scored; larger ones shrink by
			// 0.1*scalex per hit.
			if(fire2_obj.particleSystem.startSize<=.5f){
				Level3BG.score_count++;
				print ("score_count:-"+Level3BG.score_count);
				Debug.Log("water collide=1");
				Destroy (fire2_obj);
			}else if(fire2_obj!=null){
				box_collider = fire2_obj.collider as BoxCollider;
				if (box_collider != null) {
					box_collider.size = new Vector3(box_collider.size.x - (0.05f*Level3BG.scalex), box_collider.size.y, box_collider.size.z - (0.05f*Level3BG.scalex));
				}
				
				fire2_obj.particleSystem.startSize=fire2_obj.particleSystem.startSize-(.1f*Level3BG.scalex);
			}
		}
	}
}
