/*
 * Holds a health count that starts at 6; LevelCompleted adds one.
 */
using System;
using UnityEngine;

[Serializable]
public class L5planei : MonoBehaviour
{
	public int health;


	public L5planei()
	{
		health = 6;
	}

	public void LevelCompleted()
	{
		health += 1;
	}
}
