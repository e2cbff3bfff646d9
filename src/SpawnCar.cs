/*
 * Keeps the four level-one car lanes filled. Start schedules one car of each colour by name.
 * Update then respawns any colour whose car script raised its static flag after destroying itself,
 * and lowers that flag so only one replacement is made. It also mutes this object's audio when
 * sound is off, the level has ended or the game is paused.
 */
using UnityEngine;


public class SpawnCar : MonoBehaviour {

	public GameObject spawnedBlueCar_obj;
	public GameObject spawnedGreenCar_obj;
	public GameObject spawnedyellowCar_obj;
	public GameObject spawnedredCar_obj;

	void Start () {
		// Invoke finds methods by these exact names, so renaming a spawn method silently stops its
		// first car. The delays put blue first, then green, red and yellow.
		Invoke ("spawnedBlueCar", 0.1f);	
		Invoke("spawnedGreenCar",0.5f);
		Invoke("spawnedYellowCar",1f);
		Invoke("spawnedredCar",0.8f);
	}

	void Update () {
		if (!OptionScreen.soundoff_bool) {
			audio.volume = 1;	
		}
		
		if (OptionScreen.soundoff_bool || BgMove.levelFail_bool || BgMove.levelSuccess_bool || BgMove.pauseGame_bool) {
			audio.volume = 0;
		}
		
		// Flags raised while paused are kept and handled on the first unpaused frame.
		if (!BgMove.pauseGame_bool) {
			if(BlueCar.spawnBluCar_bool) 
			{
				spawnedBlueCar();
				BlueCar.spawnBluCar_bool = false;
			}

			if(GreenCar.spawngreenCar_bool)
			{		
				spawnedGreenCar();
				GreenCar.spawngreenCar_bool = false;
			}

			if(YellowCar.spawnyellowCar_bool)
			{
				spawnedYellowCar();
				YellowCar.spawnyellowCar_bool = false;
			}		
	
			if(RedCar.spawnredCar_bool)
			{
				spawnedredCar();
				RedCar.spawnredCar_bool = false;
			}
		}
	}
	void spawnedBlueCar(){
	
		
		// Each colour has its own lane on x: blue from -118 to -78, green from -54 to -15, yellow
		// from 20 to 53 and red from 80 to 115, all times scalex. The prefab keeps its own y and
		// z.
		Vector3 pos = new Vector3(Random.Range(-118*BgMove.scalex,-78*BgMove.scalex),spawnedBlueCar_obj.transform.position.y,spawnedBlueCar_obj.transform.position.z);
		Instantiate(spawnedBlueCar_obj,pos,Quaternion.identity);
	}
	
	void spawnedGreenCar(){
		Vector3 pos = new Vector3(Random.Range(-54*BgMove.scalex,-15*BgMove.scalex),spawnedGreenCar_obj.transform.position.y,spawnedGreenCar_obj.transform.position.z);
		Instantiate(spawnedGreenCar_obj,pos,Quaternion.identity);
	}
	
	void spawnedYellowCar()
	{
		Vector3 pos = new Vector3(Random.Range(20*BgMove.scalex,53*BgMove.scalex),spawnedyellowCar_obj.transform.position.y,spawnedyellowCar_obj.transform.position.z);
		Instantiate(spawnedyellowCar_obj,pos,Quaternion.identity);
	}
	
	void spawnedredCar()
	{
		Vector3 pos = new Vector3(Random.Range(80*BgMove.scalex,115*BgMove.scalex),spawnedredCar_obj.transform.position.y,spawnedredCar_obj.transform.position.z);
		Instantiate(spawnedredCar_obj,pos,Quaternion.identity);
		
	}
}
