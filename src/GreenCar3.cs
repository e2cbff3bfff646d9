/*
 * Shifts greenCar2's y by −greenCar2_speed × scalex each unpaused frame with z pinned at −125.
 * Once y is at least 700 or at most −180 reference units, it destroys the car and raises
 * spawngreenCar3_bool for SpawnCar3 to clone a replacement. A trigger contact plays the dash sound
 * unless it is already playing, lifts this object 270 × scalex and adds one to
 * BgMove3.collide3_count.
 */
using UnityEngine;

public class GreenCar3 : MonoBehaviour
{
	public GameObject greenCar2;
	public float greenCar2_speed;
	public AudioClip carDash_sound;
	
	public static bool spawngreenCar3_bool = false;
	// Use this for initialization
	void Start ()
	{	
	}
	
	// Update is called once per frame
	void Update ()
	{	
	 	if(OptionScreen.soundoff_bool == false)
		{
			GetComponent<AudioSource>().volume = 1;
		}	
		// Checked after the unmute so muting takes priority; with sound on, volume returns to 1
		// once play resumes.
		if(OptionScreen.soundoff_bool == true || BgMove3.levelFail3_bool == true || BgMove3.levelSuccess3_bool == true || BgMove3.pauseGame3_bool == true)
		{
			GetComponent<AudioSource>().volume = 0;
		}

		if(BgMove3.pauseGame3_bool == false)
		{
		 greenCar2.transform.position = new Vector3 (greenCar2.transform.position.x,greenCar2.transform.position.y - greenCar2_speed * BgMove3.scalex, -125);
		 if(greenCar2.transform.position.y >= 700 * BgMove3.scaley || greenCar2.transform.position.y <= -180 * BgMove3.scaley)
		   {
		   		Debug.Log("Destroy obj");
				spawngreenCar3_bool = true;			
				Destroy(greenCar2);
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
