/*
 * Drives a green car down on each unpaused frame, by greenCar2_speed times BgMove4.scalex. Once
 * the car leaves the road, a static flag tells SpawnCar4 to create the next one.
 */
using UnityEngine;

public class GreenCar4 : MonoBehaviour {
	public AudioClip carDash_sound;
	public GameObject greenCar2;
	public float greenCar2_speed;
	public static bool spawngreenCar4_bool=false;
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
			greenCar2.transform.position = new Vector3(greenCar2.transform.position.x,
			                                   greenCar2.transform.position.y - greenCar2_speed*BgMove4.scalex,-125);
			// The lower limit is -180*scaley, higher than the blue car's -300*scaley. At scaley 2
			// the car is removed at y -360.
			if(greenCar2.transform.position.y >=700*BgMove4.scaley || greenCar2.transform.position.y <=-180*BgMove4.scaley){
				Debug.Log("Destroy obj");
				spawngreenCar4_bool=true;
				Destroy(greenCar2);
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(!audio.isPlaying){
			audio.Stop();
			audio.PlayOneShot(carDash_sound,1.0f);
		}
		// A hit pushes this object up by 330*scalex units and adds one collision to BgMove4's
		// count.
		transform.position = new Vector3(transform.position.x, transform.position.y + (330)*BgMove4.scalex,transform.position.z);
		BgMove4.collide4_count++;
	}
}
