/*
 * Moves one obstacle car down by greenCar_speed times BgMove.scalex each unpaused frame, keeping z
 * at -125. Once the car passes 700 or -300 design units it is destroyed and spawngreenCar_bool is
 * set. Sound is silenced whenever sound is off or the level is paused, failed or won.
 */
using UnityEngine;

public class GreenCar : MonoBehaviour {
		public static bool spawngreenCar_bool=false;
		public AudioClip carDash_sound;
		public GameObject greenCar;
		public float greenCar_speed;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(!OptionScreen.soundoff_bool){
			audio.volume=1;
		}
		if(OptionScreen.soundoff_bool|| BgMove.levelFail_bool || BgMove.levelSuccess_bool || BgMove.pauseGame_bool){
			audio.volume=0;
		}
		if(!BgMove.pauseGame_bool){
			greenCar.transform.position=new Vector3(greenCar.transform.position.x, greenCar.transform.position.y-(greenCar_speed*BgMove.scalex),-125);
			if(greenCar.transform.position.y>=700*BgMove.scaley || greenCar.transform.position.y<=-300*BgMove.scaley){
				spawngreenCar_bool=true;
				Destroy(greenCar);
			}
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if(!audio.isPlaying){
			audio.Stop ();
			audio.PlayOneShot(carDash_sound,1.0f);
		}
		// Each trigger lifts the car 200*scalex and adds one to BgMove.collide_count; three such
		// hits fail the level.
		transform.position=new Vector3(transform.position.x, transform.position.y+(200*BgMove.scalex),transform.position.z);
		BgMove.collide_count++;
	}
}
