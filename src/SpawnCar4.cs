/*
 * Keeps one car of each colour on the road. Start staggers the first four spawns with Invoke, and
 * Update spawns a replacement whenever a car script raises its static flag after destroying
 * itself. Each spawn copies the prefab's y and z and picks a random x in that colour's lane.
 */
using UnityEngine;

public class SpawnCar4 : MonoBehaviour {
	public GameObject spawnedBlueCar3_obj;
	public GameObject spawnedGreenCar3_obj;
	public GameObject spawnedyellowCar3_obj;
	public GameObject spawnedredCar3_obj;
	
	void Start () {
		Invoke("spawnedBlueCar",0.1f);
		Invoke("spawnedGreenCar",0.5f);
		Invoke("spawnedYellowCar",1.0f);
		Invoke("spawnedredCar",0.8f);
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
		// While the game is paused the flags stay raised, so the replacement cars appear on the
		// first frame after it resumes.
		if(!BgMove4.pauseGame4_bool){

			if(BlueCar4.spawnBluCar4_bool==true){	
				spawnedBlueCar();		
				BlueCar4.spawnBluCar4_bool=false;
			}
			if(GreenCar4.spawngreenCar4_bool==true){
				spawnedGreenCar();
				GreenCar4.spawngreenCar4_bool=false;
			}
			if(YellowCar4.spawnyellowCar4_bool==true){
				spawnedYellowCar();
				YellowCar4.spawnyellowCar4_bool=false;
			}
			if(RedCar4.spawnredCar4_bool==true){
				spawnedredCar();
				RedCar4.spawnredCar4_bool=false;
			}
		}
	}
	//blue car
	void spawnedBlueCar(){
		// The blue lane runs from -118 to -78 times scalex. At scalex 2, x falls between -236 and
		// -156, left of the green, yellow and red lanes in that order.
		Vector3 spawnedBlueCar3_v=new Vector3(Random.Range((-118)*BgMove4.scalex,(-78*BgMove4.scalex)),
		                                     spawnedBlueCar3_obj.transform.position.y,
		                                     spawnedBlueCar3_obj.transform.position.z);
		Instantiate(spawnedBlueCar3_obj,spawnedBlueCar3_v,Quaternion.identity);
	}
	//green car
	void spawnedGreenCar(){
		Vector3 spawnedGreenCar3_v=new Vector3(Random.Range((-54*BgMove4.scalex),(-15)*BgMove4.scalex),
		                                  spawnedGreenCar3_obj.transform.position.y,
		                                  spawnedGreenCar3_obj.transform.position.z);
		Instantiate(spawnedGreenCar3_obj,spawnedGreenCar3_v,Quaternion.identity);
	}
	//yellow car
	void spawnedYellowCar(){
		Vector3 spawnedyellowCar3_v=new Vector3(Random.Range(20*BgMove4.scalex,53*BgMove4.scalex),
		                                  spawnedyellowCar3_obj.transform.position.y,
		                                  spawnedyellowCar3_obj.transform.position.z);
		Instantiate(spawnedyellowCar3_obj,spawnedyellowCar3_v,Quaternion.identity);
	}
	//red car
	void spawnedredCar(){
		Vector3 spawnedredCar3_v=new Vector3(Random.Range(80*BgMove4.scalex,115*BgMove4.scalex),
		                                  spawnedredCar3_obj.transform.position.y,
		                                  spawnedredCar3_obj.transform.position.z);
		Instantiate(spawnedredCar3_obj,spawnedredCar3_v,Quaternion.identity);
	}
}
