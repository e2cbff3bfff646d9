/*
 * Raises the level-one brigade map by 0.1 times scalex per unpaused frame until it reaches 134
 * times scaley. It then sets BgMove.levelSuccess_bool on every frame after that.
 */
using UnityEngine;


public class map1 : MonoBehaviour {

	public GameObject brigadeMap_obj;
	
	void Start () {
	
	}
	
	void Update () {
	
		if (!BgMove.pauseGame_bool) {
					if (brigadeMap_obj.transform.position.y < 134*BgMove.scaley) {
						brigadeMap_obj.transform.position = new Vector3 (brigadeMap_obj.transform.position.x, brigadeMap_obj.transform.position.y + 0.1f*BgMove.scalex, brigadeMap_obj.transform.position.z);
					} else { 
						BgMove.levelSuccess_bool = true;			
					}
			}
	}
}
