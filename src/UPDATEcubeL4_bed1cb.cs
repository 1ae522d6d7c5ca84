/*
 * On trigger contact, runs a timed sequence that switches looping bed animation clips and
 * alternately puts one platform back at its recorded start position while parking the other at
 * ResetPoint. Start must run first, because it records both start positions and parks
 * SecondPlatform. Bed1Passed is a busy flag that is set when a sequence starts and cleared when it
 * ends.
 */
using UnityEngine;
using System.Collections;

public class UPDATEcubeL4_bed1cb : MonoBehaviour
{
	public Transform FirstPlatform; //The handle changes its parameters
	public float FirstPlatformX = 0.1f;
	public float FirstPlatformY = 0.1f;
	public float FirstPlatformZ = 0.1f;
	public Transform SecondPlatform; //The handle changes its parameters
	public float SecondPlatformX = 0.1f;
	public float SecondPlatformY = 0.1f;
	public float SecondPlatformZ = 0.1f;
 	public Animation BedAnimation;
 	/// <summary>
 	/// 0 lets a new sequence start; 1 while one is running.
 	/// </summary>
 	public int Bed1Passed = 0;
	
public Transform ResetPoint; //undergroung coordinates

public IEnumerator OnTriggerStay (Collider other) 
{
	// OnTriggerStay fires on every physics step while any collider stays inside, and no collider
	// type is checked; without this guard each call would start an overlapping sequence.
	if (Bed1Passed == 0)

	{			
		Bed1Passed = 1;
		yield return new WaitForSeconds (2.5f);

		BedAnimation.CrossFade ("fromsidetoside", 0.1f);
		BedAnimation.wrapMode = WrapMode.Loop;	
        // Setting x, y and z in three steps restores the start position that Start recorded.
        FirstPlatform.position = new Vector3 (FirstPlatformX, FirstPlatform.position.y, FirstPlatform.position.z);
        FirstPlatform.position = new Vector3 (FirstPlatform.position.x, FirstPlatformY, FirstPlatform.position.z);
        FirstPlatform.position = new Vector3 (FirstPlatform.position.x, FirstPlatform.position.y, FirstPlatformZ);
        SecondPlatform.position = ResetPoint.position;
		
		// The waits are 2.5 s, 16 s, 6 s and 3 s, so the flag clears after about 27.5 s.
		yield return new WaitForSeconds (16);

		BedAnimation.CrossFade ("legs", 0.1f);
		BedAnimation.wrapMode = WrapMode.Loop;		
        SecondPlatform.position = new Vector3 (SecondPlatformX, SecondPlatform.position.y, SecondPlatform.position.z);
        SecondPlatform.position = new Vector3 (SecondPlatform.position.x, SecondPlatformY, SecondPlatform.position.z);
        SecondPlatform.position = new Vector3 (SecondPlatform.position.x, SecondPlatform.position.y, SecondPlatformZ);
        FirstPlatform.position = ResetPoint.position;

		yield return new WaitForSeconds (6);

		// The platform placement repeats the previous step, so only the animation clip changes
		// here.
		BedAnimation.CrossFade ("tyaga", 0.1f);
		BedAnimation.wrapMode = WrapMode.Loop;		
        SecondPlatform.position = new Vector3 (SecondPlatformX, SecondPlatform.position.y, SecondPlatform.position.z);
        SecondPlatform.position = new Vector3 (SecondPlatform.position.x, SecondPlatformY, SecondPlatform.position.z);
        SecondPlatform.position = new Vector3 (SecondPlatform.position.x, SecondPlatform.position.y, SecondPlatformZ);
        FirstPlatform.position = ResetPoint.position;
				 
		yield return new WaitForSeconds (3);

        FirstPlatform.position = new Vector3 (FirstPlatformX, FirstPlatform.position.y, FirstPlatform.position.z);
        FirstPlatform.position = new Vector3 (FirstPlatform.position.x, FirstPlatformY, FirstPlatform.position.z);
        FirstPlatform.position = new Vector3 (FirstPlatform.position.x, FirstPlatform.position.y, FirstPlatformZ);
        SecondPlatform.position = ResetPoint.position;
		
		// Clearing the flag lets the next stay event restart the cycle.
		Bed1Passed = 0;
	}
}                 


// Use this for initialization
public void Start () 
{
		// Replaces the 0.1 inspector defaults with the real start coordinates, which the trigger
		// sequence later restores.
		FirstPlatformX=FirstPlatform.position.x;
	   	FirstPlatformY=FirstPlatform.position.y;
		FirstPlatformZ=FirstPlatform.position.z;
		
		SecondPlatformX=SecondPlatform.position.x;
	   	SecondPlatformY=SecondPlatform.position.y;
		SecondPlatformZ=SecondPlatform.position.z;
		
        SecondPlatform.position = ResetPoint.position;	
}
	
public void Main () 
{

}
}
