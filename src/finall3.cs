/*
 * When its trigger is entered, it waits 1 second and plays its sound if L3ETRUE is 0, or 12
 * seconds otherwise, then sets ReachedFinal for the GUI.
 */
using System;
using UnityEngine;

[Serializable]
public class finall3 : MonoBehaviour
{
	public int L3ETRUE;

	public int ReachedFinal;

	public System.Collections.IEnumerator OnTriggerEnter(Collider other)
	{
		if (L3ETRUE == 0)
		{
			yield return new WaitForSeconds(1);
			if (audio) audio.Play();
		}
		else
		{
			yield return new WaitForSeconds(12);
		}
		ReachedFinal = 1;
		yield break;
	}

	public void Main()
	{
	}
}
