/*
 * When anything enters this trigger while Ready is 1, it stops two other sounds, plays this
 * object's own AudioSource and sets ReachedFinal to 1 for the level GUI to read.
 */
using System;
using UnityEngine;

[Serializable]
public class finall4 : MonoBehaviour
{
	public AudioSource OtherSound1;
	public AudioSource OtherSound2;
	public int Ready;
	public int ReachedFinal;

	public finall4()
	{
		Ready = 0;
		ReachedFinal = 0;
	}

	public void OnTriggerEnter(Collider other)
	{
		if (Ready == 1)
		{
			ReachedFinal = 1;
			if (OtherSound1) OtherSound1.Stop();
			if (OtherSound2) OtherSound2.Stop();
			if (GetComponent<AudioSource>())
				GetComponent<AudioSource>().Play();
		}
	}
}
