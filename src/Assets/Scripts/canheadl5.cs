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

	public float RotateTowardsPosition2( Transform trans2,  Vector3 targetPos,  float rotateSpeed )
	{
		Vector3 relative = trans2.InverseTransformPoint( targetPos );
		float angle = Mathf.Atan2( relative.y, relative.x ) * 57.29578f;
		int num = 180;
		float y = Mathf.Clamp( angle, ( num * -1 ), num );
		trans2.Rotate( 0, 0, y + 90 - 90 );
		return angle;
	}

	public void Start()
	{
		MBehavior = 1;
	}

	public void Update()
	{
		canheadl5 self_ = this;
		if( MBehavior == 1 )self_.RotateTowardsPosition2( CanH, PlyrTrans.position, 120 );
		if( MBehavior == 2 )self_.RotateTowardsPosition2( CanH, PlyrTrans2.position, 120 );
		if( MBehavior == 3 )self_.RotateTowardsPosition2( CanH, PlyrTrans3.position, 120 );
	}

	public void Main()
	{
	}
}
