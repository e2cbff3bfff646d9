/*
 * Moves one level-two red car down each unpaused frame, destroys it below -180 layout units and
 * raises spawnredCar2_bool so SpawnCar2 spawns another. A hit plays a sound, pushes the car up 200
 * units and counts a collision.
 */
using UnityEngine;


public class RedCar2 : MonoBehaviour {

	public GameObject redCar2;
	
	public static bool spawnredCar2_bool = false;
	private float redCar2_speed;
	
    public float speed;
    public AudioClip carDash_sound;
    
    private Vector3 currentDirection = Vector3.zero;
	
	void Start () {
		// The speed is fixed here rather than taken from speed: 4 times scalex per frame, so 8
		// units on a 960-wide screen.
		redCar2_speed = 4; 	
	}
	
	void Update () {
		
	
		if (!OptionScreen.soundoff_bool) {
			audio.volume = 1;	
		}
		
		if (OptionScreen.soundoff_bool || BgMOveC2.levelFail2_bool || BgMOveC2.levelSuccess2_bool ||BgMOveC2.pauseGame2_bool) {
			audio.volume = 0;
		}				
		
		if (!BgMOveC2.pauseGame2_bool) {
			redCar2.transform.position = new Vector3 (redCar2.transform.position.x, redCar2.transform.position.y - redCar2_speed*BgMOveC2.scalex, -125);
			
			// Only the bottom edge removes a red car; there is no upper limit as other cars have.
			if (redCar2.transform.position.y <= -180*BgMOveC2.scaley) {
				spawnredCar2_bool = true;
				Destroy (redCar2);

			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(!audio.isPlaying){
		audio.Stop();
		audio.PlayOneShot(carDash_sound,1.0f);}
		transform.position = new Vector3(transform.position.x,transform.position.y+200*BgMOveC2.scalex,transform.position.z);
		BgMOveC2.collide2_count++;
	}
}
