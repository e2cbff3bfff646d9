/*
 * Moves a car straight down on every frame the game isn't paused, destroys it once it passes the
 * top or bottom limit, and raises a static flag that SpawnCar4 reads to create a replacement.
 */
using UnityEngine;

public class BlueCar4 : MonoBehaviour {
	public AudioClip carDash_sound;
	public GameObject blueCar2;
	public float blueCar2_speed;
	public static bool spawnBluCar4_bool=false;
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
			blueCar2.transform.position = new Vector3(blueCar2.transform.position.x, blueCar2.transform.position.y - blueCar2_speed*BgMove4.scalex,-125);
			if(blueCar2.transform.position.y >=700*BgMove4.scaley || blueCar2.transform.position.y <=-300*BgMove4.scaley){
				spawnBluCar4_bool=true;
				Destroy(blueCar2);
			}
		}		
	}
	void OnTriggerEnter2D(Collider2D other) {
		if(!audio.isPlaying){
			audio.Stop();
			audio.PlayOneShot(carDash_sound,1.0f);
		}
		transform.position = new Vector3(transform.position.x, transform.position.y + (330)*BgMove4.scalex,transform.position.z);
		BgMove4.collide4_count++;
	}
}
