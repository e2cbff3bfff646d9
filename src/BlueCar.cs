/*
 * Moves one obstacle car down the road each frame by blueCar_speed times BgMove.scalex. Once the
 * car leaves the band from -300 to 700 design units, it is destroyed and spawnBluCar_bool is
 * raised. Its sound is muted while sound is off or the level is paused, failed or won.
 */
using UnityEngine;
public class BlueCar : MonoBehaviour {
	public static bool spawnBluCar_bool=false;
	public GameObject blueCar;
	public AudioClip carDash_sound;
	public float blueCar_speed;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(!OptionScreen.soundoff_bool){
			audio.volume=1;
		}
		if(OptionScreen.soundoff_bool || BgMove.levelFail_bool || BgMove.levelSuccess_bool || BgMove.pauseGame_bool){
			audio.volume=0;
		}
		if(!BgMove.pauseGame_bool){
			blueCar.transform.position=new Vector3(blueCar.transform.position.x, blueCar.transform.position.y-(blueCar_speed*BgMove.scalex),-125);
			if(blueCar.transform.position.y>=700*BgMove.scaley || blueCar.transform.position.y<=-300*BgMove.scaley){
				spawnBluCar_bool=true;
				Destroy(blueCar);
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if(!audio.isPlaying){
			audio.Stop ();
			audio.PlayOneShot(carDash_sound,1.0f);
		}
		// A hit plays the crash clip only if nothing is playing, lifts the car 200*scalex clear of
		// what it hit, and counts one collision for BgMove.
		transform.position=new Vector3(transform.position.x, transform.position.y+(200*BgMove.scalex),transform.position.z);
		BgMove.collide_count++;
	}
}
