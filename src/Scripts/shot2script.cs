/*
 * Plays a timed sequence the first time anything enters this trigger: the tank animates, a rocket
 * and its lit path appear, block animations and particle emitters fire, then the Judge turns,
 * walks to Jpath2 and turns back before the next radar is raised into place. Objects are hidden
 * and shown by shifting them 10000 units along y. Start lowers the rocket, stone, next radar and
 * rocket path, and the coroutine raises each one at its moment. Engaged latches at 1 so later
 * entries do nothing.
 */
using System;
using UnityEngine;
using System.Collections;

[System.Serializable]
public class shot2script : MonoBehaviour
{
	public AudioSource RadarSound;
	public AudioSource mech;
	public AudioSource RocketSound;
	public AudioSource ExplSound;
	public Transform JSIGN;
	/// <summary>
	/// StepX and StepZ are recomputed in the coroutine before use; StepY is not read in this class.
	/// </summary>
	public float StepX       =  0.1f;
    public float StepY       =  0.1f;
    public float StepZ       =  0.1f;
    /// <summary>
    /// The walk takes 2*NJunit steps, 100 at the default 50; RJunit is overwritten with 18 before
    /// the turns.
    /// </summary>
    public int   NJunit    = 50;
    public int   RJunit    = 10;
    public int LoopIndex = 0;

	public ParticleEmitter block2lfire;
	public ParticleEmitter block2lexpl;
	public ParticleEmitter block2rfire;
	public ParticleEmitter block2rexpl;
	public Light  PathLight;
	public Transform RocketPath;
	public Animation Judgeanime;
	public Transform Judge;
	public Transform Jpath2;
	public Animation TankUp;
	public Animation Rocket;
	public Animation block1;
	public Animation block2a;
	public Animation block2b;
	public Animation Stone1a;
	public Transform Stone1;
	public Transform RocketY;
	public int Engaged = 0;
	public Transform RadarNext;
	public Transform RadarThis;
	
	 /// <summary>
	 /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so each yield pauses only this
	 /// sequence; about 15.6 s of waits (2+3.63+3.5+1.67+1+1+2.83) pass before the Judge moves.
	 /// </summary>
	 public IEnumerator OnTriggerEnter(Collider other) {
		if(Engaged == 0)
		{
		Engaged = 1;
		TankUp.CrossFade("shot2", 0.1f);
        if(mech) 
		mech.Play();
		yield return new WaitForSeconds(2);
		
		// Raising by 10000 undoes the lowering in Start, returning the rocket to its placed
		// height.
		RocketY.position = RocketY.position + new Vector3(0, 10000, 0);
        if(mech) 
		mech.Stop();
		
		
		Rocket.CrossFade("Take 001", 0.1f);
		if(RocketSound) RocketSound.Play();
		RocketPath.position = RocketPath.position + new Vector3(0, 10000, 0);
		PathLight.intensity = 6.65f;
		yield return new WaitForSeconds(3.6333334f);
		
		PathLight.intensity = 0;
		// Lowering RocketPath again puts it back where Start left it, at the same moment the path
		// light goes out.
		RocketPath.position = RocketPath.position - new Vector3(0, 10000, 0);
		if(ExplSound) ExplSound.Play();
		block2a.CrossFade("1stwaive", 0.1f);
		block2b.CrossFade("1stwaive", 0.1f);
		block2lexpl.emit = true;
		block2rexpl.emit = true;
		yield return new WaitForSeconds(3.5f);
		
		Stone1.position = Stone1.position + new Vector3(0, 10000, 0);
		Stone1a.CrossFade("Take 001", 0.1f);
		
		yield return new WaitForSeconds(1.6666666f);
		
		block1.CrossFade("2ndwaive", 0.1f);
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
		RJunit = 18;
		LoopIndex = 0;
		// Turns the Judge -170 degrees about z in RJunit equal steps, one per 1/30 s: 18 steps of
		// about -9.44 degrees take roughly 0.6 s.
		while(LoopIndex < RJunit)
		{
		 Judge.Rotate(0,0, -170f/RJunit);
		 yield return new WaitForSeconds(0.033333335f);
		 LoopIndex = LoopIndex+1;
		}
		
		
		// Each step covers 1/(2*NJunit) of the x and z gap, so after 100 steps the Judge reaches
		// Jpath2's x and z with its y unchanged; x 0 to 20 gives StepX 0.2.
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
	   LoopIndex = 0;
	   	// Turns +170 degrees in the same steps, restoring the facing held before the walk.
	   	while(LoopIndex < RJunit)
		{
		 Judge.Rotate(0,0, 170f/RJunit);
		 yield return new WaitForSeconds(0.033333335f);
		 LoopIndex = LoopIndex+1;
		}
	   Judgeanime.CrossFade("sstill2", 0.1f);
	   
	   RadarNext.position = RadarNext.position + new Vector3(0, 10000, 0);
		if(RadarSound)
		RadarSound.Play();
		}
	}
	 /// <summary>
	 /// Start must run before the trigger fires, because the coroutine's +10000 raises assume these
	 /// four objects were first lowered by 10000.
	 /// </summary>
	 public void Start () {
	   RocketY.position = RocketY.position - new Vector3(0, 10000, 0);
	   Stone1.position = Stone1.position - new Vector3(0, 10000, 0);
	   RadarNext.position = RadarNext.position - new Vector3(0, 10000, 0);
	   RocketPath.position = RocketPath.position - new Vector3(0, 10000, 0);
    }

     public void Main () {
	     } 
     }
