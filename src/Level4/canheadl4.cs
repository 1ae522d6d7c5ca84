/*
 * Turns the CanH transform every frame toward a player transform picked by UpdCube's IsMobile
 * flag: PlyrTrans2 when the flag is 0, and PlyrTrans otherwise.
 */
using System;
using UnityEngine;

[Serializable]
public class canheadl4 : MonoBehaviour
{
	public Transform PlyrTrans;
	public Transform PlyrTrans2;
	public Transform UpdCube;
	public Transform CanH;
	public int DeltaI;
	public int StepIndex;
	public float dtime;

	/// <summary>
	/// Rotate is relative, so each call adds angle + 90 degrees about local Z. The turn is zero
	/// only when the target lies on local -Y, where the angle is -90. The unclamped angle is
	/// returned.
	/// </summary>
	public float RotateTowardsPosition2(Transform trans2, Vector3 targetPos, float rotateSpeed)
	{
		Vector3 relativePos2 = trans2.InverseTransformPoint(targetPos);
		float angle2 = Mathf.Atan2(relativePos2.y, relativePos2.x) * Mathf.Rad2Deg;
		int MaxAngle = 180;
		float angle = Mathf.Clamp(angle2, MaxAngle * -1, MaxAngle);
		trans2.Rotate(0, 0, angle + 90);
		return angle2;
	}

	public void Start()
	{
	}

	public canheadl4()
	{
		DeltaI = 100;
		StepIndex = 0;
		dtime = 1.1f;
	}

	public void Update()
	{
		if (UpdCube.GetComponent<UPDATEcubeL4>().IsMobile == 0) RotateTowardsPosition2(CanH, PlyrTrans2.position, 120); else RotateTowardsPosition2(CanH, PlyrTrans.position, 120);
	}
}
