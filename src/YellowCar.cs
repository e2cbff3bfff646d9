/*
 * Moves one level-one yellow car down by 4 times scalex each unpaused frame, using the BgMove
 * state. Leaving the band from -300 to 700 layout units destroys it and raises spawnyellowCar_bool
 * for SpawnCar. A hit plays a sound once, pushes the car up 200 units and adds to
 * BgMove.collide_count.
 */
using UnityEngine;


public class YellowCar : MonoBehaviour {

	public AudioClip carDash_sound;
	public GameObject yellowCar;

	private float yellowCar_speed;
	
	public static bool spawnyellowCar_bool =false;
	void Start () {
		yellowCar_speed = 4;  	
	}
	
	void Update () {
		if (!OptionScreen.soundoff_bool) {
			audio.volume = 1;	
		}
		
		if (OptionScreen.soundoff_bool || BgMove.levelFail_bool || BgMove.levelSuccess_bool || BgMove.pauseGame_bool) {
			audio.volume = 0;
		}
		
		if (!BgMove.pauseGame_bool) {
			yellowCar.transform.position = new Vector3 (yellowCar.transform.position.x , yellowCar.transform.position.y-yellowCar_speed*BgMove.scalex, -125);
			if(yellowCar.transform.position.y >= 700*BgMove.scaley || yellowCar.transform.position.y <=-300*BgMove.scaley) 
			{
				spawnyellowCar_bool = true;
				Destroy(yellowCar);
			}
		}
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		// The crash sound starts only if nothing is already playing, so overlapping hits do not
		// stack it.
		if(!audio.isPlaying){
		audio.Stop();
		audio.PlayOneShot(carDash_sound,1.0f);
		}
		transform.position = new Vector3(transform.position.x,transform.position.y+200*BgMove.scalex,transform.position.z);
		BgMove.collide_count++;
	}
}
