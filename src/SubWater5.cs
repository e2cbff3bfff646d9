using UnityEngine;

/// <summary>
/// Sizes the sub-jet particles to 4 design units times the level's x scale.
/// </summary>
public class SubWater5 : MonoBehaviour {
	
	public GameObject subWater_obj;


	// Use this for initialization
	void Start () {
		// Reads the static BGFIRE5.scalex, so it relies on BGFIRE5.Start having already run in
		// this scene.
		subWater_obj.particleSystem.startSize = 4* BGFIRE5.scalex;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
