using System;
using UnityEngine;

[System.Serializable]
public class ElevatorEngaged : MonoBehaviour
{
	public Transform UpdCube;
    public void OnTriggerEnter (Collider other) {
			if (other.GetComponent(typeof(ThirdPersonStatus)) as ThirdPersonStatus &&
			(UpdCube.GetComponent(typeof(UPDATEcubeL6)) as UPDATEcubeL6).ElevatorCycle == 0) 
			  (UpdCube.GetComponent(typeof(UPDATEcubeL6)) as UPDATEcubeL6).ElevatorCycle = 1;
    }
	public void Start()
	{
		
	}
	
	public void Main () {
		
	}
}
