/*
 * Slides a progress map upward on each unpaused frame until it reaches 134*scaley, then marks the
 * level as won in BgMove4.
 */
using UnityEngine;

public class Map4 : MonoBehaviour {
	public GameObject brigadeMap3_obj;

	void Start () {
	
	}
	
	void Update () {
		if(!BgMove4.pauseGame4_bool){
			if(brigadeMap3_obj.transform.position.y < (134*BgMove4.scaley)){
				brigadeMap3_obj.transform.position=new Vector3(brigadeMap3_obj.transform.position.x,
				                                       brigadeMap3_obj.transform.position.y + (0.07f*BgMove4.scalex),
				                                       brigadeMap3_obj.transform.position.z);
			}
			else{
				BgMove4.levelSuccess4_bool=true;
			}
			
			//level unlock
			
			if(BgMove4.levelSuccess4_bool && PlayerPrefs.GetInt("unlockLevel",LevelSelection.level_Unlocked)==5){
				LevelSelection.level_Unlocked=6;
				PlayerPrefs.SetInt("unlockLevel",LevelSelection.level_Unlocked);
				PlayerPrefs.Save();
			}
		}
	}
}
