using System;
using UnityEngine;

[System.Serializable]
public class PictureBinded : MonoBehaviour
{
	public Transform UpdCube;
    public void OnTriggerEnter (Collider other) {
			if (other.GetComponent(typeof(ThirdPersonStatus)) as ThirdPersonStatus &&
			(UpdCube.GetComponent(typeof(UPDATEcubeL6)) as UPDATEcubeL6).IsPictureBinded == 0) 
			  (UpdCube.GetComponent(typeof(UPDATEcubeL6)) as UPDATEcubeL6).IsPictureBinded = 1;
    }
	public void Start()
	{
		
	}
	
	public void Main () {
		
	}
}
