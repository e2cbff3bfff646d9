/*
 * Drops a parachute every few seconds through a coroutine that restarts itself. Each round picks
 * one of two prefabs and a random x across the level. The prefab is moved there and copied, and
 * the copy is then driven by MoveRParachute or MoveYParachute. No parachute is dropped while
 * WaterLevel3 is paused, but the timer keeps running.
 */
using UnityEngine;
using System.Collections;

public class SpawnParachute : MonoBehaviour {
	public GameObject particle1_obj;
	public GameObject particle2_obj;
	public GameObject fire1_obj;
	public GameObject fire2_obj;
	public float screen_w;
	public float screen_h;
	public float scalex;
	public float scaley;
	private GameObject getobject;
	// Use this for initialization
	void Start () {
		
		StartCoroutine("parachuteSpawn",1f);
		screen_w=Screen.width;
		screen_h=Screen.height;
		scalex=Screen.width/480.0f;
		scaley=Screen.height/320.0f;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	IEnumerator parachuteSpawn(){
		if(!WaterLevel3.play_bool1){
		// The integer overload of Random.Range excludes its maximum, so this is 1 or 2.
		float random_parachute=Random.Range(1,3);
		// Random x between -100 and 185 design units, for example -200 to 370 pixels at scalex 2.
		float random_position=Random.Range(-100*Level3BG.scalex,185*Level3BG.scalex);
		if(random_parachute==1){
			if(fire1_obj.particleSystem.startSize!=0){
				// Fire size is reset to 30 before copying, unless it is exactly 0.
				fire1_obj.particleSystem.startSize=30;
			}
			// The prefab is moved to the random x before copying, so the copy starts there.
			particle1_obj.transform.position = new Vector3 (random_position, particle1_obj.transform.position.y, particle1_obj.transform.position.z);
			Instantiate(particle1_obj);
		}if(random_parachute==2){
			if(fire2_obj.particleSystem.startSize!=0){
				fire2_obj.particleSystem.startSize=30;
		 }
			particle2_obj.transform.position = new Vector3 (random_position, particle2_obj.transform.position.y, particle2_obj.transform.position.z);
			Instantiate(particle2_obj);
		}
	}
		// Waits 4 seconds times scalex, so 8 seconds on a 960-wide screen, then starts a new run
		// of itself.
		yield return new WaitForSeconds (4*Level3BG.scalex);
		StartCoroutine("parachuteSpawn");
	}
		
}
