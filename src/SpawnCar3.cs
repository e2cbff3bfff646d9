/*
 * Start schedules one car of each of the four colors at delays from 0.1 to 1 second. After that,
 * Update watches the static flags the car scripts raise when they destroy their car object. While
 * unpaused, it clones one replacement per raised flag and clears that flag. Each spawn copies a
 * prefab at a random x inside a color-specific band of reference units, keeping the prefab's y and
 * z. A flag holds a single request, and one raised during pause waits until play resumes. Volume
 * follows the same mute rules as the cars.
 */
using UnityEngine;

public class SpawnCar3 : MonoBehaviour {

	public GameObject spawnedBlueCar3_obj;
	public GameObject spawnedGreenCar3_obj;
	public GameObject spawnedyellowCar3_obj;
	public GameObject spawnedredCar3_obj;

	// Use this for initialization
	void Start ()
	{
		// Invoke looks up methods by name string, so renaming a spawn method breaks its first call
		// without a compile error; these delayed calls also ignore the pause flag.
		Invoke("spawnedBlueCar",0.1f);
		Invoke("spawnedGreenCar",0.5f);
		Invoke("spawnedYellowCar",1f);
		Invoke("spawnedredCar",0.8f);
	}
	// Update is called once per frame
	void Update ()
	{
		if(OptionScreen.soundoff_bool == false)
		{
			GetComponent<AudioSource>().volume = 1;
		}
		if(OptionScreen.soundoff_bool == true || BgMove3.levelFail3_bool == true || BgMove3.levelSuccess3_bool == true || BgMove3.pauseGame3_bool == true)
		{
			GetComponent<AudioSource>().volume = 0;
		}
		if(BgMove3.pauseGame3_bool == false)
		{
			if(BlueCar3.spawnBluCar3_bool == true)
			{
				spawnedBlueCar();
				BlueCar3.spawnBluCar3_bool = false;
			}
			
			if(GreenCar3.spawngreenCar3_bool == true)
			{
				spawnedGreenCar();
				GreenCar3.spawngreenCar3_bool = false;
			}
			
			if(YellowCar3.spawnyellowCar3_bool == true)
			{
				spawnedYellowCar();
				YellowCar3.spawnyellowCar3_bool = false;
			}
						
			if(RedCar3.spawnredCar3_bool == true)
			{
				spawnedredCar();
				RedCar3.spawnredCar3_bool = false;
			}
		}

	}
	
	void spawnedBlueCar()
	{
		// Random.Range with floats can return either end; with scalex 2 the blue band runs from
		// −236 to −156.
		var position = new Vector3 (Random.Range(-118 * BgMove3.scalex,-78 * BgMove3.scalex),spawnedBlueCar3_obj.transform.position.y,spawnedBlueCar3_obj.transform.position.z);
		Instantiate(spawnedBlueCar3_obj, position, Quaternion.identity);			
	}
	
	void spawnedGreenCar()
	{
		var position = new Vector3(Random.Range(-54 * BgMove3.scalex ,-15 * BgMove3.scalex) ,spawnedGreenCar3_obj.transform.position.y ,spawnedGreenCar3_obj.transform.position.z) ;
		Instantiate(spawnedGreenCar3_obj, position, Quaternion.identity);
	}
	
	void spawnedYellowCar()
	{
		var position = new Vector3(Random.Range(20 * BgMove3.scalex,53 * BgMove3.scalex),spawnedyellowCar3_obj.transform.position.y,spawnedyellowCar3_obj.transform.position.z);
		Instantiate(spawnedyellowCar3_obj, position, Quaternion.identity);
	}
	
	void spawnedredCar()
	{
		var position = new Vector3(Random.Range(80 * BgMove3.scalex,115 * BgMove3.scalex) ,spawnedredCar3_obj.transform.position.y ,spawnedredCar3_obj.transform.position.z) ;
		Instantiate(spawnedredCar3_obj, position, Quaternion.identity);			
	}
}
