/*
 * When an object with a ThirdPersonStatus component enters this trigger, UpdCube's UPDATEcubeL6
 * IsPictureBinded goes from 0 to 1, and any other value is left unchanged.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PictureBinded : MonoBehaviour
{
	public Transform UpdCube;
    public void OnTriggerEnter (Collider other) {
			if (other.GetComponent<ThirdPersonStatus>() &&
			UpdCube.GetComponent<UPDATEcubeL6>().IsPictureBinded == 0) 
			  UpdCube.GetComponent<UPDATEcubeL6>().IsPictureBinded = 1;
    }
	public void Start()
	{
		
	}
	
	public void Main () {
		
	}
}
