/*
 * At 2, a staying collider plays any attached audio and sets IsLevelComplete to 1, then 3 after
 * ten seconds.
 */
using System;
using UnityEngine;

[System.Serializable]
public class UPDATEcubebusandcity : MonoBehaviour
{
	public int IsLevelComplete;

	public System.Collections.IEnumerator OnTriggerStay(Collider other)
	{
		if (IsLevelComplete == 2)
		{
			IsLevelComplete = 1;
			if (audio)
			{
				audio.Play();
			}
			yield return new WaitForSeconds(10);
			IsLevelComplete = 3;
		}
	}
}
