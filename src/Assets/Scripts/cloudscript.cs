/*
 * On a trigger entry while not engaged, plays EngineSound and records Plane2's start position. It
 * then runs 30 steps about 1/30 s apart and finally restores the start position. Engaged stays 1
 * for the whole run, so further trigger entries are ignored until the coroutine ends.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class cloudscript : MonoBehaviour
{
	public AudioSource EngineSound;
	public Transform Plane2;
	public float StartX;
	public float StartY;
	public float StartZ;
	public float DeltaX;
	public float DeltaY;
	public float DeltaZ;
	public float Epsilon;
	public float StepLength;
	public float dlen;
	public int zbias;
	public int Engaged;
	public int StepIndex;
	public cloudscript()
	{
		StartX = 0.01f;
		StartY = 0.01f;
		StartZ = 0.01f;
		DeltaX = 0.01f;
		DeltaY = 0.01f;
		DeltaZ = 0.01f;
		Epsilon = 1E-06f;
		StepLength = 0.01f;
		dlen = 0.5f;
		zbias = 1;
		Engaged = 0;
		StepIndex = 0;
	}

	public IEnumerator OnTriggerEnter(  Collider other )
	{
		if( Engaged == 0 )
		{
			Engaged = 1;
			if( EngineSound )EngineSound.Play();
			StartX = Plane2.position.x;
			StartY = Plane2.position.y;
			StartZ = Plane2.position.z;
			// Each step measures how far Plane2 has moved from the start. It acts only when
			// something else has displaced it by more than Epsilon.
			for( StepIndex = 0; StepIndex < 30; StepIndex++ )
			{
				DeltaX = Plane2.position.x - StartX;
				DeltaY = Plane2.position.y - StartY;
				DeltaZ = Plane2.position.z - StartZ;
				StepLength = Mathf.Sqrt( DeltaX * DeltaX + DeltaY * DeltaY + DeltaZ * DeltaZ );
				if( StepLength > Epsilon )
				{
					Vector3 position = Plane2.position;
					// Pulls Plane2 back by dlen (half) of its offset on each axis.
					position.x = Plane2.position.x - DeltaX * dlen;
					Plane2.position = position;
					// Leaves y alone once Plane2 is below -5000, so a plane sent far down is not
					// pulled back up. The final reset checks the same rule.
					if( Plane2.position.y > -5000 )
					{
						position = Plane2.position;
						position.y = Plane2.position.y - DeltaY * dlen;
						Plane2.position = position;
					}
					position = Plane2.position;
					// Also subtracts zbias. With a z offset of 2 and zbias 1, z drops by 2*0.5+1 =
					// 2.
					position.z = Plane2.position.z - ( DeltaZ * dlen + zbias );
					Plane2.position = position;
					// Flips zbias so that successive corrections alternate an extra -1 and +1 on
					// z.
					zbias = zbias * -1;
				}
				yield return new WaitForSeconds( 0.033333335f );
			}
			Vector3 reset = Plane2.position;
			reset.x = StartX;
			Plane2.position = reset;
			if( Plane2.position.y > -5000 )
			{
				reset = Plane2.position;
				reset.y = StartY;
				Plane2.position = reset;
			}
			reset = Plane2.position;
			reset.z = StartZ;
			Plane2.position = reset;
			Engaged = 0;
		}
	}

	public void Start()
	{
	}

	public void Main()
	{
	}
}
