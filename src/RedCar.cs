/*
 * Moves the red obstacle car down by a fixed per-frame step until it falls below -180 design
 * units. It is then destroyed and spawnredCar_bool is raised. It mutes with the level's pause,
 * fail or success. Collisions lift it up and count toward BgMove's three-hit failure.
 */
using UnityEngine;

public class RedCar : MonoBehaviour {
public static bool spawnredCar_bool=false;
	public GameObject redCar;
	private float redCar_speed;
	public AudioClip carDash_sound;
	// Use this for initialization
	void Start () {
	// Read once from BgMove.scalex, so BgMove.Start must already have run; while that static is
	// still 0 the car does not move.
	redCar_speed=4*BgMove.scalex;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(!OptionScreen.soundoff_bool){
			audio.volume=1;
		}
		if(OptionScreen.soundoff_bool  || BgMove.levelFail_bool || BgMove.levelSuccess_bool || BgMove.pauseGame_bool){
			audio.volume=0;
		}
	Debug.Log ("ouOtside_bool"+BgMove.pauseGame_bool);
		if(!BgMove.pauseGame_bool){
			redCar.transform.position=new Vector3(redCar.transform.position.x, 	redCar.transform.position.y-redCar_speed,redCar.transform.position.z);
			if(redCar.transform.position.y<=-180*BgMove.scaley){
				spawnredCar_bool=true;
				Destroy(redCar);
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if(!audio.isPlaying){
			audio.Stop ();
			audio.PlayOneShot(carDash_sound,1.0f);
		}
		// The lift uses scalex, not scaley, so on screens with different ratios it differs from
		// the vertical design scale.
		transform.position=new Vector3(transform.position.x, transform.position.y+(200*BgMove.scalex),transform.position.z);
		BgMove.collide_count++;
	}
}
