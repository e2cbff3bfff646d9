/*
 * Moves a yellow car down on each unpaused frame by yellowCar2_speed times BgMove4.scalex and
 * keeps its z at -125. It destroys the car outside the band from -300*scaley to 700*scaley and
 * raises a flag for SpawnCar4.
 */
using UnityEngine;

public class YellowCar4 : MonoBehaviour {
	public GameObject yellowCar2;
	public float yellowCar2_speed;
	public AudioClip carDash_sound;
	public static bool spawnyellowCar4_bool=false;
	void Start () {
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
			yellowCar2.transform.position = new Vector3(yellowCar2.transform.position.x,
			                                   yellowCar2.transform.position.y - yellowCar2_speed*BgMove4.scalex,-125);
			if(yellowCar2.transform.position.y >=700*BgMove4.scaley || yellowCar2.transform.position.y <=-300*BgMove4.scaley){			                                   
				spawnyellowCar4_bool=true;
				Destroy(yellowCar2);
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		// The isPlaying check stops repeated hits from stacking the dash sound while it is still
		// playing.
		if(!audio.isPlaying){
			audio.Stop();
			audio.PlayOneShot(carDash_sound,1.0f);
		}
		// A collision is counted once per trigger entry, not once per frame of contact.
		transform.position = new Vector3(transform.position.x, transform.position.y + (330)*BgMove4.scalex,transform.position.z);
		BgMove4.collide4_count++;
	}
}
