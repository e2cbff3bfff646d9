/*
 * Moves one level-two blue car down by speed times scalex each unpaused frame. Once the car leaves
 * the band from -300 to 700 layout units, it is destroyed and spawnBluCar2_bool is raised so
 * SpawnCar2 creates a replacement. A hit plays a crash sound, knocks the car up 200 units and
 * counts a collision.
 */
using UnityEngine;


public class BlueCarc2 : MonoBehaviour {
	public AudioClip carDash_sound;
	public GameObject blueCar2;
	public float blueCar2_speed;

	
	public static bool spawnBluCar2_bool = false;
	void Start () {
	
		
	}
	
	void Update () {

		if (!OptionScreen.soundoff_bool) {
			audio.volume = 1;	
		}
		
		// This runs after the line above, so muting wins: sound is on only while sound is enabled
		// and the level is running and unpaused.
		if (OptionScreen.soundoff_bool || BgMOveC2.levelFail2_bool || BgMOveC2.levelSuccess2_bool || BgMOveC2.pauseGame2_bool) {
			audio.volume = 0;
		}				

		if (!BgMOveC2.pauseGame2_bool) {
			blueCar2.transform.position = new Vector3 (blueCar2.transform.position.x, blueCar2.transform.position.y - blueCar2_speed*BgMOveC2.scalex, -125);
			
			if (blueCar2.transform.position.y >= 700 * BgMOveC2.scaley || blueCar2.transform.position.y <= -300*BgMOveC2.scaley) {
				spawnBluCar2_bool = true;
				Destroy (blueCar2);

			}
		}
	}

	void OnTriggerEnter2D(Collider2D other)
	{
		if(!audio.isPlaying){
			audio.Stop();
		audio.PlayOneShot(carDash_sound,1.0f);
		}
		transform.position = new Vector3(transform.position.x,transform.position.y+200*BgMOveC2.scalex,transform.position.z);
		BgMOveC2.collide2_count++;
	}
}
