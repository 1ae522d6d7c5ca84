/*
 * Sets CablesIndicator to 1 when a ThirdPersonStatus object enters the trigger.
 */
using UnityEngine;

[System.Serializable]
public class cables : MonoBehaviour
{
	public int CablesIndicator;

	public void OnTriggerEnter(Collider other)
	{
		if (other.GetComponent<ThirdPersonStatus>() != null)
			CablesIndicator = 1;
	}
}
