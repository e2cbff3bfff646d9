/*
 * Shifts redCar2's y down by 4 × scalex per unpaused frame and destroys it once y is at most −180
 * reference units, raising spawnredCar3_bool so SpawnCar3 clones a replacement. A trigger contact
 * plays the dash sound unless it is already playing, lifts this object 270 × scalex and counts a
 * hit in BgMove3.collide3_count.
 */
using UnityEngine;

public class RedCar3 : MonoBehaviour
{
	public GameObject redCar2;
	private Vector3 currentDirection = Vector3.zero;
	private float redCar2_speed;
	public float speed ;
	public AudioClip carDash_sound;
	
	
	 public static bool spawnredCar3_bool = false;
	
	void Start () 
	{
		// Fixed here, so with scalex 2 the car falls 8 units a frame.
		redCar2_speed = 4f;
	}
	
	
	void Update ()
	{	
	 	if(OptionScreen.soundoff_bool == false)
		{
			GetComponent<AudioSource>().volume = 1;
		}
		if(OptionScreen.soundoff_bool == true || BgMove3.levelFail3_bool == true || BgMove3.levelSuccess3_bool == true || BgMove3.pauseGame3_bool == true)
		{
		
			GetComponent<AudioSource>().volume = 0;
		}
		if(BgMove3.pauseGame3_bool == false)
		{
		redCar2.transform.position = new Vector3 (redCar2.transform.position.x,redCar2.transform.position.y - redCar2_speed * BgMove3.scalex,-125);
		 
		 // Only the lower bound is tested, so height alone never removes this car.
		 if(redCar2.transform.position.y <= -180 * BgMove3.scaley)
		   {
				spawnredCar3_bool = true;			
				Destroy(redCar2);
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
