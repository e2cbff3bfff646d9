/*
 * Moves one level-two yellow car down by yellowCar2_speed times scalex each unpaused frame. Below
 * -300 layout units it is destroyed and spawnyellowCar2_bool tells SpawnCar2 to spawn another. A
 * hit plays a sound, pushes the car up 200 units and counts a collision.
 */
using UnityEngine;


public class YellowCar2 : MonoBehaviour {

	public AudioClip carDash_sound;	
	public GameObject yellowCar2;
	public float yellowCar2_speed;

	public static bool spawnyellowCar2_bool =false;
	void Start () {
		
	}
	
	void Update () {

		if (!OptionScreen.soundoff_bool) {
			audio.volume = 1;	
		}
		
		if (OptionScreen.soundoff_bool || BgMOveC2.levelFail2_bool || BgMOveC2.levelSuccess2_bool || BgMOveC2.pauseGame2_bool) {
			audio.volume = 0;
		}
		
		if (!BgMOveC2.pauseGame2_bool) {
			yellowCar2.transform.position = new Vector3 (yellowCar2.transform.position.x , yellowCar2.transform.position.y-yellowCar2_speed*BgMOveC2.scalex, -125);
	
			if(yellowCar2.transform.position.y <=-300*BgMOveC2.scaley) 
				{
					spawnyellowCar2_bool = true;
					Destroy(yellowCar2);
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
