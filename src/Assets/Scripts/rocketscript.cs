/*
 * Start hides PlaneParts 10000 units below its place. On a trigger entry above y 15, it blows up
 * once: it moves the parts into view by Plane2's offset from Plane0 and drops Plane2 by 11000. It
 * then emits the explosion for 1 s, plays the sound and the parts animation, and 4 s later sets
 * IsDead, which GUI scripts poll.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class rocketscript : MonoBehaviour
{
	public AudioSource OtherSound;
	public int IsDead;
	public ParticleEmitter Expl;
	public Transform Plane2;
	public Transform Plane0;
	public Transform PlaneParts;
	public int IsBlownUp;
	public Animation PlanePartsAnime;
	public rocketscript()
	{
		IsDead = 0;
		IsBlownUp = 0;
	}

	public IEnumerator OnTriggerEnter(  Collider other )
	{
		// IsBlownUp is set before the first yield, so trigger entries during the waits do nothing.
		if( transform.position.y > 15 && IsBlownUp == 0 )
		{
			Vector3 position = PlaneParts.position;
			position.x = PlaneParts.position.x + ( Plane2.position.x - Plane0.position.x );
			PlaneParts.position = position;
			position = PlaneParts.position;
			// The +10000 undoes Start's drop. With Plane0 at (0,0,0) and Plane2 at (5,20,3), the
			// parts move by (5,10020,3).
			position.y = PlaneParts.position.y + ( Plane2.position.y - Plane0.position.y + 10000 );
			PlaneParts.position = position;
			position = PlaneParts.position;
			position.z = PlaneParts.position.z + ( Plane2.position.z - Plane0.position.z );
			PlaneParts.position = position;
			Expl.emit = true;
			Vector3 target = Plane2.position;
			target.y = Plane2.position.y - 11000;
			Plane2.position = target;
			if( OtherSound )OtherSound.Stop();
			// `audio` is this object's own AudioSource.
			if( audio )audio.Play();
			PlanePartsAnime.CrossFade( "Take 001", 0.1f );
			IsBlownUp = 1;
			yield return new WaitForSeconds( 1 );
			Expl.emit = false;
			yield return new WaitForSeconds( 4 );
			IsDead = 1;
		}
	}

	public void Start()
	{
		Vector3 position = PlaneParts.position;
		position.y = PlaneParts.position.y - 10000;
		PlaneParts.position = position;
	}

	public void Main()
	{
	}
}
