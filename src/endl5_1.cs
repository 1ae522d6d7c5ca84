/*
 * When any collider enters this trigger, it waits 5 seconds and then sets next to 1.
 */
using UnityEngine;
using System.Collections;

public class endl5_1 : MonoBehaviour {
	
	
	public int next=0;
	
	
	public IEnumerator OnTriggerEnter (Collider other){
		
		yield return new WaitForSeconds (5);
		next=1;
		
		yield return null;
	}
}
