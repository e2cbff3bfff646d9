/*
 * Moves a ladder up and down between about y -50 and 5 while slowly resizing it. Update chooses
 * the direction from the current height, and the coroutine applies a step after each 0.01-second
 * wait unless WaterAni's pause flag is set.
 */
using UnityEngine;
using System.Collections;

public class LaderHandling : MonoBehaviour {
	public GameObject lader_obj;
	public bool up_bool;
	public bool down_bool;
	void Start () {
		StartCoroutine(laderHandler());
	}
	void Update () {
		// Trace: at y 0 with both flags false, down is chosen. Below -50, up takes over and,
		// because !down_bool then holds, keeps going until y passes 5. There both flags clear, and
		// down wins on the next frame.
		if(lader_obj.transform.position.y >=-50 && !up_bool){
			down_bool=true;
		}
		else{
			down_bool=false;
		}
		if(lader_obj.transform.position.y <=5 && !down_bool){
			up_bool=true;
		}
		else{
			up_bool=false;
		}
	}
	IEnumerator laderHandler(){
		if(!WaterAni.play_bool2){
			if(down_bool){
				lader_obj.transform.position=new Vector3(lader_obj.transform.position.x,
				                                   lader_obj.transform.position.y -20*Time.deltaTime,
				                                   lader_obj.transform.position.z);	
				lader_obj.transform.localScale=new Vector3(lader_obj.transform.localScale.x,
				                                     lader_obj.transform.localScale.y -7*Time.deltaTime,
				                                     lader_obj.transform.localScale.z);	
			}
			if(up_bool){
				lader_obj.transform.position=new Vector3(lader_obj.transform.position.x,
				                                         lader_obj.transform.position.y +20*Time.deltaTime,
				                                         lader_obj.transform.position.z);	
				lader_obj.transform.localScale=new Vector3(lader_obj.transform.localScale.x,
				                                           lader_obj.transform.localScale.y +7*Time.deltaTime,
				                                           lader_obj.transform.localScale.z);	
			}

		}
		yield return new WaitForSeconds(0.01f);
		// Starting a fresh copy after the wait keeps the loop going for as long as the object runs
		// coroutines.
		StartCoroutine(laderHandler());
	}
}
