/*
 * When an object with a ThirdPersonStatus component enters this trigger, UpdCube's UPDATEcubeL6
 * ElevatorCycle is moved from 0 to 1, and any other value is left alone.
 */
using System;
using UnityEngine;

[System.Serializable]
public class ElevatorEngaged : MonoBehaviour
{
	public Transform UpdCube;
    public void OnTriggerEnter (Collider other) {
			if (other.GetComponent<ThirdPersonStatus>() &&
			UpdCube.GetComponent<UPDATEcubeL6>().ElevatorCycle == 0) 
			  UpdCube.GetComponent<UPDATEcubeL6>().ElevatorCycle = 1;
    }
	public void Start()
	{
		
	}
	
	public void Main () {
		
	}
}
