/*
 * Raises brigadeMap3_obj by 0.08 × scalex per unpaused frame until y reaches 134 × scaley, then
 * sets BgMove3.levelSuccess3_bool, which ends the level.
 */
using UnityEngine;

public class MAp3 : MonoBehaviour {
	
	public GameObject brigadeMap3_obj;
	
	void Start () {
	
	}
	
	void Update () 
	{
		if(BgMove3.pauseGame3_bool == false)
		{
		if(brigadeMap3_obj.transform.position.y < 134 * BgMove3.scaley) {
			brigadeMap3_obj.transform.position = new Vector3(brigadeMap3_obj.transform.position.x,brigadeMap3_obj.transform.position.y + 0.08f * BgMove3.scalex,brigadeMap3_obj.transform.position.z);
		}	
		else
		{
			BgMove3.levelSuccess3_bool = true;
		}
		}
	}
}
