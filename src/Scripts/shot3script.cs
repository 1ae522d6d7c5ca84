/*
 * Runs a timed sequence on the first trigger entry, much like shot2script but with no stone: tank
 * and rocket animations, the rocket path and its light, block explosions and fire, then the Judge
 * turns 60 degrees, walks to Jpath2 and is shifted 10000 down together with JSIGN. After that
 * winlight is raised into view, and ten seconds later the demolition animation starts and the
 * final sound plays if plane2 is high enough. Start lowers the rocket, win light and rocket path
 * so the coroutine can raise them. Engaged stops later entries from restarting the sequence.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class shot3script : MonoBehaviour
{
    public AudioSource FinalSound;
	public AudioSource OtherSound1;
	public AudioSource mech;
	public AudioSource ExplosionSound;
	public AudioSource RocketSound;
	public Animation policedresser;
	public Transform plane2;
	
	/// <summary>
	/// Becomes 1 only at the end of the sequence when plane2's y is above -5000; nothing in this
	/// class resets it.
	/// </summary>
	public int FinalAchieved = 0;
	public Transform JSIGN;
	public Light  PathLight;
	public Transform RocketPath;
	public ParticleEmitter block2lfire;
	public ParticleEmitter block2lexpl;
	public ParticleEmitter block2rfire;
	public ParticleEmitter block2rexpl;
	public float StepX      		   = 0.1f;
    public float StepY               = 0.1f;
    public float StepZ               = 0.1f;
    public int   NJunit            =  50;
    public int   RJunit            =  10;
    public int LoopIndex = 0;
	public Animation Judgeanime;
	public Transform Judge;
	public Transform Jpath2;
	public Animation TankUp;
	public Animation Rocket;
	public Animation block1;
	public Animation block1b;
	public Animation block2a;
	public Animation block2b;
	public Transform winlight;
	public Transform RocketY;
	public int Engaged = 0;
	public Transform RadarThis;
	
	 public IEnumerator OnTriggerEnter(Collider other) {
		if(Engaged == 0)
		{
		Engaged = 1;
		
		if(mech)
		mech.Play();
		TankUp.CrossFade("shot3", 0.1f);
		yield return new WaitForSeconds(2);
		
		
		RocketY.position = RocketY.position + new Vector3(0, 10000, 0);
		if(mech)
		mech.Stop();
		if(RocketSound)
		RocketSound.Play();
		Rocket.CrossFade("Take 001", 0.1f);
		RocketPath.position = RocketPath.position + new Vector3(0, 10000, 0);
		PathLight.intensity = 6.65f;
		yield return new WaitForSeconds(3.6333334f);
		
		PathLight.intensity = 0;
		RocketPath.position = RocketPath.position - new Vector3(0, 10000, 0);
		if(ExplosionSound) ExplosionSound.Play();
		block2a.CrossFade("1stwaive", 0.1f);
		block2b.CrossFade("1stwaive", 0.1f);
		block2lexpl.emit = true;
		block2rexpl.emit = true;
		yield return new WaitForSeconds(3.5f);
		
		
		
		// With nothing between them, the 3.5 s and 1.67 s waits act as one 5.17 s pause after the
		// blast.
		yield return new WaitForSeconds(1.6666666f);
		
		block1.CrossFade("2ndwaive", 0.1f);
		block1b.CrossFade("2ndwaive", 0.1f);
		JSIGN.position = JSIGN.position - new Vector3(0, 10000, 0);
		Judgeanime.CrossFade("scarydog", 0.1f);
		yield return new WaitForSeconds(1);
		
		block2lfire.emit = true;
		block2rfire.emit = true;
		
		yield return new WaitForSeconds(1);
		
		block2lexpl.emit = false;
		block2rexpl.emit = false;
		
		yield return new WaitForSeconds(2.8333333f);
		
		JSIGN.position = JSIGN.position + new Vector3(0, 10000, 0);
		RadarThis.position = RadarThis.position - new Vector3(0, 10000, 0);
		
		
		
		Judgeanime.CrossFade("walk", 0.1f);
		RJunit  = 7;
		LoopIndex = 0;
		// Turns the Judge 60 degrees about z in 7 steps of about 8.57 degrees, one every 1/30 s,
		// about 0.23 s in all; unlike shot2script it does not turn back.
		while(LoopIndex < RJunit)
		{
		 Judge.Rotate(0,0,  60f/RJunit);
		 yield return new WaitForSeconds(0.033333335f);
		 LoopIndex = LoopIndex+1;
		}
		
		
		// StepX and StepZ split the x and z gap into 2*NJunit equal moves, so with NJunit 50 the
		// Judge ends on Jpath2's x and z after 100 moves, about 3.3 s.
		StepZ = (Jpath2.position.z - Judge.position.z)/(2*NJunit);
		StepX = (Jpath2.position.x - Judge.position.x)/(2*NJunit);
		LoopIndex = 0;
       while(LoopIndex < 2*NJunit)
       {  
		  Judge.position = Judge.position + new Vector3(StepX, 0, 0);
		  Judge.position = Judge.position + new Vector3(0, 0, StepZ);
          yield return new WaitForSeconds(0.033333335f);
		  LoopIndex = LoopIndex+1;
       }
		// Once the walk finishes, the Judge and JSIGN are both shifted 10000 down; JSIGN goes back
		// to the offset it had during the explosion phase.
		Judge.position = Judge.position - new Vector3(0, 10000, 0);
		JSIGN.position = JSIGN.position - new Vector3(0, 10000, 0);
	   
	   yield return new WaitForSeconds(1);
	  
	  
		winlight.position = winlight.position + new Vector3(0, 10000, 0);
		
		yield return new WaitForSeconds(10);
	   policedresser.CrossFade("demolition", 0.1f);
	   // When plane2 is at or below -5000, the demolition animation still plays, but FinalAchieved
	   // stays 0 and neither sound changes.
	   if(plane2.position.y > -5000)
	   {
		   FinalAchieved = 1;
		   if(OtherSound1)
		   OtherSound1.Stop();
		   if(FinalSound) FinalSound.Play();
		   }
		}
	}
	 /// <summary>
	 /// Start must run before the trigger fires, since the coroutine's +10000 raises of RocketY,
	 /// RocketPath and winlight assume these lowerings already happened.
	 /// </summary>
	 public void Start () {
	   RocketY.position = RocketY.position - new Vector3(0, 10000, 0);
	   winlight.position = winlight.position - new Vector3(0, 10000, 0);
	   RocketPath.position = RocketPath.position - new Vector3(0, 10000, 0);
    }

     public void Main () {
	     } 
     }
