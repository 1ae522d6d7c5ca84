/*
 * When any collider enters this trigger, it waits 7 seconds and then sets next to 1.
 */
using UnityEngine;
using System.Collections;

public class end3_ : MonoBehaviour {
	
	
	public int next=0;
	
	
	public IEnumerator OnTriggerEnter (Collider other){
		
		yield return new WaitForSeconds (7);
		next=1;
		
		yield return null;
	}
}
