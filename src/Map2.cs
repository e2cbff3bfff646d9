/*
 * Raises the brigade map by 0.09 times scalex per unpaused frame until it reaches 134 times
 * scaley. It then marks level two won, which BgMOveC2 turns into a pause and the good-job overlay.
 */
using UnityEngine;


public class Map2 : MonoBehaviour {
	
	public GameObject brigadeMap2_obj;

	void Start () {
	
	}
	
	void Update () {
	if(!BgMOveC2.pauseGame2_bool){
		if(brigadeMap2_obj.transform.position.y <134*BgMOveC2.scaley){
			brigadeMap2_obj.transform.position = new Vector3(brigadeMap2_obj.transform.position.x,brigadeMap2_obj.transform.position.y+0.09f*BgMOveC2.scalex,brigadeMap2_obj.transform.position.z);
		}else{ 
			BgMOveC2.levelSuccess2_bool = true;			
		}
		}
	}
}
