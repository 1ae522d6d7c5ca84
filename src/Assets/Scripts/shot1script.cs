/*
 * Plays a fixed cutscene when a collider with an L5planei component enters. It runs tank and
 * rocket animations, sounds, a path light and particle bursts. The Judge then turns, walks to
 * Jpath2 and turns back, and the next radar appears. Objects are hidden and shown by shifting
 * their y by ±10000 through ShiftY, and Start hides the rocket, the next radar and the path first.
 * Engaged is never reset, so each instance plays the scene once.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class shot1script : MonoBehaviour
{
	public AudioSource RadarSound;
	public AudioSource mech;
	public AudioSource ExplSound;
	public AudioSource RocketSound;
	public Transform JSIGN;
	public Transform Signatures;
	public Light PathLight;
	public Transform RocketPath;
	public float StepX;
	public float StepY;
	public float StepZ;
	public int NJunit;
	public int RJunit;
	public int LoopIndex;
	public ParticleEmitter block1fire;
	public ParticleEmitter block1expl;
	public Animation Judgeanime;
	public Transform Judge;
	public Transform Jpath2;
	public Animation TankUp;
	public Animation Rocket;
	public Animation block2a;
	public Animation Stone1a;
	public Transform RocketY;
	public int Engaged;
	public Transform RadarNext;
	public Transform RadarThis;
	public shot1script()
	{
		StepX = 0.1f;
		StepY = 0.1f;
		StepZ = 0.1f;
		NJunit = 50;
		RJunit = 10;
		LoopIndex = 0;
		Engaged = 0;
	}

	/// <summary>
	/// Moves a transform vertically by offset, leaving x and z unchanged.
	/// </summary>
	private static void ShiftY( Transform target, float offset )
	{
		Vector3 position = target.position;
		position.y = target.position.y + offset;
		target.position = position;
	}

	public IEnumerator OnTriggerEnter(  Collider other )
	{
		if( other.GetComponent( typeof( L5planei )) && Engaged == 0 )
		{
			Engaged = 1;
			if( mech )mech.Play();
			TankUp.CrossFade( "shot1", 0.1f );
			yield return new WaitForSeconds( 2 );
			ShiftY( RocketY, 10000 );
			if( mech )mech.Stop();
			if( RocketSound )RocketSound.Play();
			Rocket.CrossFade( "Take 001", 0.1f );
			ShiftY( RocketPath, 10000 );
			PathLight.intensity = 6.65f;
			yield return new WaitForSeconds( 3.5f );
			PathLight.intensity = 0;
			ShiftY( RocketPath, -10000 );
			if( ExplSound )ExplSound.Play();
			block2a.CrossFade( "1stwaive", 0.1f );
			block1expl.emit = true;
			// Waits about 1.83 s (3.5 minus 1.67).
			yield return new WaitForSeconds( 3.5f - 1.6666666f );
			Stone1a.CrossFade( "Take 001", 0.1f );
			ShiftY( Signatures, -10000 );
			ShiftY( JSIGN, -10000 );
			Judgeanime.CrossFade( "scarydog", 0.1f );
			yield return new WaitForSeconds( 1 );
			block1fire.emit = true;
			yield return new WaitForSeconds( 1 );
			block1expl.emit = false;
			yield return new WaitForSeconds( 2.8333333f );
			ShiftY( RadarThis, -10000 );
			// Restores JSIGN, which was lowered together with Signatures above.
			ShiftY( JSIGN, 10000 );
			Judgeanime.CrossFade( "walk", 0.1f );
			// 11 turns of 100/11, about 9.09 degrees each, make 100 degrees in total. The loop
			// after the walk undoes them.
			RJunit = 11;
			for( LoopIndex = 0; LoopIndex < RJunit; LoopIndex++ )
			{
				Judge.Rotate( 0, 0, ( 100f / RJunit ));
				yield return new WaitForSeconds( 0.033333335f );
			}
			// Splits the x and z distance to Jpath2 into 3*NJunit = 150 equal steps about 1/30 s
			// apart, roughly 5 s of walking. The Judge's y is not changed.
			StepZ = ( Jpath2.position.z - Judge.position.z ) / ( 3 * NJunit );
			StepX = ( Jpath2.position.x - Judge.position.x ) / ( 3 * NJunit );
			for( LoopIndex = 0; LoopIndex < 3 * NJunit; LoopIndex++ )
			{
				Vector3 position = Judge.position;
				position.x = Judge.position.x + StepX;
				Judge.position = position;
				position = Judge.position;
				position.z = Judge.position.z + StepZ;
				Judge.position = position;
				yield return new WaitForSeconds( 0.033333335f );
			}
			for( LoopIndex = 0; LoopIndex < RJunit; LoopIndex++ )
			{
				Judge.Rotate( 0, 0, ( -100f / RJunit ));
				yield return new WaitForSeconds( 0.033333335f );
			}
			Judgeanime.CrossFade( "sstill2", 0.1f );
			// Shows the next radar in place of RadarThis, which was hidden before the walk.
			ShiftY( RadarNext, 10000 );
			if( RadarSound )RadarSound.Play();
		}
	}

	public void Start()
	{
		ShiftY( RocketY, -10000 );
		ShiftY( RadarNext, -10000 );
		ShiftY( RocketPath, -10000 );
	}

	public void Main()
	{
	}
}
