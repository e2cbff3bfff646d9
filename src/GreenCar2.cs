/*
 * Moves one level-two green car down by speed times scalex each unpaused frame. It is destroyed
 * below -180 or at or above 700 layout units, and spawngreenCar2_bool is raised so SpawnCar2
 * replaces it. A hit plays a crash sound, pushes the car up 200 units and counts toward the
 * three-collision failure.
 */
using UnityEngine;


public class GreenCar2 : MonoBehaviour {
	public AudioClip carDash_sound;
	public GameObject greenCar2;
	public float greenCar2_speed;
	
	public static bool spawngreenCar2_bool = false;
	void Start () {
		
	}
	
	void Update () {

		if (!OptionScreen.soundoff_bool) {
			audio.volume = 1;	
		}
		
		// The audio is muted when sound is off, when the level has ended or while it is paused,
		// overriding the line above.
		if (OptionScreen.soundoff_bool || BgMOveC2.levelFail2_bool || BgMOveC2.levelSuccess2_bool || BgMOveC2.pauseGame2_bool) {
			audio.volume = 0;
		}
		
		if(!BgMOveC2.pauseGame2_bool){
		greenCar2.transform.position = new Vector3(greenCar2.transform.position.x,greenCar2.transform.position.y-greenCar2_speed*BgMOveC2.scalex,-125);
		
		if(greenCar2.transform.position.y >= 700*BgMOveC2.scaley || greenCar2.transform.position.y <= -180*BgMOveC2.scaley)
		{
			print ("Destroy obj");
			spawngreenCar2_bool = true;
			Destroy(greenCar2);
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
