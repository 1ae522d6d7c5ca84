using System;
using UnityEngine;

[System.Serializable]
public class cables : MonoBehaviour
{
	public int CablesIndicator;
    public void OnTriggerEnter (Collider other) {
			if (other.GetComponent(typeof(ThirdPersonStatus)) as ThirdPersonStatus)
			  CablesIndicator = 1;
    }
}
