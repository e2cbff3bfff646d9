/*
 * Moves a red car down at a speed fixed to 4 in Start and removes it below the screen so SpawnCar4
 * can create the next one. Hits play a dash sound and are counted in BgMove4.
 */
using UnityEngine;

public class RedCar4 : MonoBehaviour {
	public GameObject redCar2;
	private float redCar2_speed;
	public float speed;
	public AudioClip carDash_sound;
	private Vector3 currentDirection = Vector3.zero;
	public static bool spawnredCar4_bool=false;  
	void Start () {
		redCar2_speed=4;
	}
	void Update () {
		//music
		if(!OptionScreen.soundoff_bool){
			audio.volume=1;
		}
		//music
		if(OptionScreen.soundoff_bool||BgMove4.levelFail4_bool||BgMove4.levelSuccess4_bool||BgMove4.pauseGame4_bool){
			audio.volume=0;
		}
		if(!BgMove4.pauseGame4_bool){
			
			// The step is per frame, not per second: at scalex 2 the car drops 8 units each frame.
			redCar2.transform.position = new Vector3(redCar2.transform.position.x,
			                                   redCar2.transform.position.y - redCar2_speed*BgMove4.scalex,-125);
			// Only the bottom limit is tested, because this car's fixed positive speed only moves
			// it down.
			if(redCar2.transform.position.y <=-180*BgMove4.scaley){
				spawnredCar4_bool=true;
				Destroy(redCar2);
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		
		if(!audio.isPlaying){
			audio.Stop();
			audio.PlayOneShot(carDash_sound,1.0f);
		}
		transform.position = new Vector3(transform.position.x, transform.position.y + (330)*BgMove4.scalex,transform.position.z);
		BgMove4.collide4_count++;
	}
}
