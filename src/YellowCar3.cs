/*
 * Shifts yellowCar2's y by −yellowCar2_speed × scalex each unpaused frame with z pinned at −125.
 * When the car leaves its height band, it is destroyed and spawnyellowCar3_bool is raised for
 * SpawnCar3 to clone a replacement. A trigger contact plays the dash sound unless it is already
 * playing, lifts this object 270 × scalex and adds one to BgMove3.collide3_count.
 */
using UnityEngine;

public class YellowCar3 : MonoBehaviour {

	public GameObject yellowCar2;
	public float yellowCar2_speed;
	public AudioClip carDash_sound;
	
	public static bool spawnyellowCar3_bool = false;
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
		if(OptionScreen.soundoff_bool == true || BgMove3.levelFail3_bool == true || BgMove3.levelSuccess3_bool == true || BgMove3.pauseGame3_bool == true)
		{
			GetComponent<AudioSource>().volume = 0;
		}
		if(BgMove3.pauseGame3_bool == false)
		{
		 yellowCar2.transform.position = new Vector3 (yellowCar2.transform.position.x,yellowCar2.transform.position.y - yellowCar2_speed * BgMove3.scalex, -125);
		 // Both bounds raise the respawn flag: at scale 1, a y of 720 after being lifted or −310
		 // after falling both qualify.
		 if(yellowCar2.transform.position.y >= 700 * BgMove3.scaley || yellowCar2.transform.position.y <= -300 * BgMove3.scaley)
		   {
				spawnyellowCar3_bool = true;			
				Destroy(yellowCar2);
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
