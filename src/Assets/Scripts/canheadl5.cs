/*
 * Each frame, turns CanH about its local z axis to face one of three player transforms, picked by
 * MBehavior: 1, 2 or 3. Any other value leaves CanH still.
 */
using System;
using UnityEngine;

[Serializable]
public class canheadl5 : MonoBehaviour
{
	public Transform PlyrTrans;
	public Transform PlyrTrans2;
	public Transform PlyrTrans3;
	public Transform CanH;
	public int MBehavior;
	public canheadl5()
	{
		MBehavior = 1;
	}

	/// <summary>
	/// Gets the target's angle in trans2's local x-y plane with Atan2 and rotates by that much. A
	/// target at local (0, 1) gives 90 degrees. Returns the unclamped angle.
	/// </summary>
	public float RotateTowardsPosition2( Transform trans2,  Vector3 targetPos,  float rotateSpeed )
	{
		Vector3 relative = trans2.InverseTransformPoint( targetPos );
		float angle = Mathf.Atan2( relative.y, relative.x ) * Mathf.Rad2Deg;
		int MaxAngle = 180;
		float actualAngle = Mathf.Clamp( angle, MaxAngle * -1, MaxAngle );
		trans2.Rotate( 0, 0, actualAngle + 90 - 90 );
		return angle;
	}

	public void Start()
	{
		// Sets MBehavior back to 1 at start, so a value set in the inspector does not carry into
		// play.
		MBehavior = 1;
	}

	public void Update()
	{
		if( MBehavior == 1 )RotateTowardsPosition2( CanH, PlyrTrans.position, 120 );
		if( MBehavior == 2 )RotateTowardsPosition2( CanH, PlyrTrans2.position, 120 );
		if( MBehavior == 3 )RotateTowardsPosition2( CanH, PlyrTrans3.position, 120 );
	}

	public void Main()
	{
	}
}
