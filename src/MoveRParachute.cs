/*
 * Controls one falling parachute and the fire it carries. Physics runs only while WaterLevel3 is
 * not paused. A parachute that falls below -225 design units is removed and costs a life if its
 * fire still exists. Water particles hitting it shrink the fire until it is put out and scored.
 * Reaching 20 points unlocks level 5 when level 4 was the stored unlock, then loads scene 5.
 */
using UnityEngine;

public class MoveRParachute : MonoBehaviour {
	
	BoxCollider box_collider;
	public GameObject fire1_obj;
	public GameObject particle1_obj;
	private float scaley;
	
	// Use this for initialization
	void Start () {
		fire1_obj.particleSystem.startSize=30*Level3BG.scalex;
		scaley=Screen.height/320.0f;
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log("update");
		if(!WaterLevel3.play_bool1){
		particle1_obj.gameObject.rigidbody2D.isKinematic=false;
		
			if(particle1_obj.transform.position.y<=-225*scaley){
				// A destroyed Unity object compares equal to null, so a parachute whose fire was
				// already put out costs no life.
				if(fire1_obj!=null){
					Level3BG.leave_count--;
				}
				Destroy (particle1_obj);
				print ("leave_count:-"+Level3BG.leave_count);
			}
			if(Level3BG.leave_count==0){
				Level3BG.levelFail_bool=true;
			}
			if(Level3BG.score_count==20){
				if(PlayerPrefs.GetInt("unlockLevel",LevelSelection.level_Unlocked)==4){
					LevelSelection.level_Unlocked=5;
					PlayerPrefs.SetInt("unlockLevel",LevelSelection.level_Unlocked);
					PlayerPrefs.Save ();
				}
				Application.LoadLevel(5);
			}
		}else{
			particle1_obj.gameObject.rigidbody2D.isKinematic=true;
		}			
		
	}
	
	void OnParticleCollision(GameObject other){
		if(fire1_obj!=null){
			// Each hit takes 0.1*scalex off the fire size and 0.05*scalex off the collider's x and
			// z. From 30 at scalex 1 this takes about 296 hits before the fire is destroyed and
			// scored.
			if(fire1_obj.particleSystem.startSize<=.5f){
				Level3BG.score_count++;
				print ("score_count:-"+Level3BG.score_count);
				Debug.Log("water collide=2");
				Destroy (fire1_obj);
			}else if(fire1_obj!=null){
				box_collider = fire1_obj.collider as BoxCollider;
				if (box_collider != null) {
					box_collider.size = new Vector3(box_collider.size.x - (0.05f*Level3BG.scalex), box_collider.size.y, box_collider.size.z - (0.05f*Level3BG.scalex));
				}
				
				fire1_obj.particleSystem.startSize=fire1_obj.particleSystem.startSize-(.1f*Level3BG.scalex);
			}
		}
	}
}
