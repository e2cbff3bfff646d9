/*
 * Shifts blueCar2's y by −blueCar2_speed × scalex on each unpaused frame and destroys it once y is
 * at least 700 or at most −300 reference units. It then raises spawnBluCar3_bool so SpawnCar3
 * clones a replacement. A trigger contact plays the dash sound unless one is already playing,
 * lifts this object 270 × scalex and adds one to BgMove3.collide3_count.
 */
using UnityEngine;

public class BlueCar3 : MonoBehaviour {

	public GameObject blueCar2 ;
	public float blueCar2_speed ;
	public AudioClip carDash_sound;
	
	public static bool spawnBluCar3_bool = false;
	
	void Start () 
	{
	}
		
	void Update ()
	{
	 	if(OptionScreen.soundoff_bool == false)
		{
			GetComponent<AudioSource>().volume = 1;
		}
		// Runs after the unmute, so muting wins when sound is off, the level has ended or play is
		// paused.
		if(OptionScreen.soundoff_bool == true || BgMove3.levelFail3_bool == true || BgMove3.levelSuccess3_bool == true || BgMove3.pauseGame3_bool == true)
		{
			GetComponent<AudioSource>().volume = 0;
		}
		
		if(BgMove3.pauseGame3_bool == false)
		{
		 blueCar2.transform.position = new Vector3 (blueCar2.transform.position.x,blueCar2.transform.position.y - blueCar2_speed * BgMove3.scalex,-125);
		 if(blueCar2.transform.position.y >= 700 * BgMove3.scaley || blueCar2.transform.position.y <= -300 * BgMove3.scaley)
		   {
				spawnBluCar3_bool = true;		
				Destroy(blueCar2);
		   }
		}
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if (!GetComponent<AudioSource>().isPlaying) {
			GetComponent<AudioSource>().Stop ();
			GetComponent<AudioSource>().PlayOneShot (carDash_sound, 1f);
		}
		transform.position = new Vector3(transform.position.x,transform.position.y + 270 * BgMove3.scalex,transform.position.z);
	    BgMove3.collide3_count++;
	}
}
