/*
 * Does for level two what SpawnCar does for level one, reading the BgMOveC2 state and the
 * level-two car flags. Start schedules the first car of each colour by method name. Update
 * replaces any car that raised its flag on destruction, then clears that flag. Its audio is muted
 * on sound off, on a level end or while paused.
 */
using UnityEngine;


public class SpawnCar2 : MonoBehaviour {
	
	public GameObject spawnedBlueCar2_obj;
	public GameObject spawnedGreenCar2_obj;
	public GameObject spawnedyellowCar2_obj;
	public GameObject spawnedredCar2_obj;
	
	void Start () {
		// These are the same method names as in SpawnCar. Blue comes at 0.1 seconds, green at 0.5,
		// red at 0.8 and yellow at 1.
		Invoke ("spawnedBlueCar", 0.1f);	
		Invoke("spawnedGreenCar",0.5f);
		Invoke("spawnedYellowCar",1f);
		Invoke("spawnedredCar",0.8f);
	}
	
	void Update () {

		if (!OptionScreen.soundoff_bool) {
			audio.volume = 1;	
		}
		
		if (OptionScreen.soundoff_bool || BgMOveC2.levelFail2_bool || BgMOveC2.levelSuccess2_bool || BgMOveC2.pauseGame2_bool) {
			audio.volume = 0;
		}
		
		// While paused, no replacements spawn; raised flags wait for the game to resume.
		if (!BgMOveC2.pauseGame2_bool) {
			if(BlueCarc2.spawnBluCar2_bool) 
			{
				spawnedBlueCar();
				BlueCarc2.spawnBluCar2_bool = false;
			}
			
			if(GreenCar2.spawngreenCar2_bool)
			{		
				spawnedGreenCar();
				GreenCar2.spawngreenCar2_bool = false;
			}
			
			if(YellowCar2.spawnyellowCar2_bool)
			{
				spawnedYellowCar();
				YellowCar2.spawnyellowCar2_bool = false;
			}		
			
			if(RedCar2.spawnredCar2_bool)
			{
				spawnedredCar();
				RedCar2.spawnredCar2_bool = false;
			}
		}
	}
	void spawnedBlueCar(){
		
		
		// The lanes are fixed ranges on x times scalex. On a 960-wide screen, blue lands between
		// -236 and -156.
		Vector3 pos = new Vector3(Random.Range(-118*BgMOveC2.scalex,-78*BgMOveC2.scalex),spawnedBlueCar2_obj.transform.position.y,spawnedBlueCar2_obj.transform.position.z);
		Instantiate(spawnedBlueCar2_obj,pos,Quaternion.identity);
	}
	
	void spawnedGreenCar(){
		Vector3 pos = new Vector3(Random.Range(-54*BgMOveC2.scalex,-15*BgMOveC2.scalex),spawnedGreenCar2_obj.transform.position.y,spawnedGreenCar2_obj.transform.position.z);
		Instantiate(spawnedGreenCar2_obj,pos,Quaternion.identity);
	}
	
	void spawnedYellowCar()
	{
		Vector3 pos = new Vector3(Random.Range(20*BgMOveC2.scalex,53*BgMOveC2.scalex),spawnedyellowCar2_obj.transform.position.y,spawnedyellowCar2_obj.transform.position.z);
		Instantiate(spawnedyellowCar2_obj,pos,Quaternion.identity);
	}
	
	void spawnedredCar()
	{
		Vector3 pos = new Vector3(Random.Range(80*BgMOveC2.scalex,115*BgMOveC2.scalex),spawnedredCar2_obj.transform.position.y,spawnedredCar2_obj.transform.position.z);
		Instantiate(spawnedredCar2_obj,pos,Quaternion.identity);
		
	}
}
