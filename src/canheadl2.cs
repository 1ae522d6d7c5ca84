/*
 * Turns CanH toward one of three targets each frame, chosen by MBehavior, which buldeng,
 * pdresstrigger and polcosttrigger set to 3, 1 and 2.
 */
using UnityEngine;

[System.Serializable]
public class canheadl2 : MonoBehaviour
{
    public Transform PlyrTrans;
    public Transform PlyrTrans2;
    public Transform PlyrTrans3;
    public Transform CanH;
    public int MBehavior = 1;

    public float RotateTowardsPosition2(Transform trans2, Vector3 targetPos, float rotateSpeed)
    {
        // This is the target's angle in CanH's local x-y plane; a target straight along local +x
        // gives 0, so CanH is turned 90 degrees about its z axis in one step.
        Vector3 relative2 = trans2.InverseTransformPoint(targetPos);
        float angle2 = Mathf.Atan2(relative2.y, relative2.x) * Mathf.Rad2Deg;
        float actualAngle2 = Mathf.Clamp(angle2, -180, 180);
        trans2.Rotate(0, 0, actualAngle2 + 90);
        return angle2;
    }

    public void Start()
    {
        MBehavior = 1;
    }

    public void Update()
    {
        if (MBehavior == 1)
            RotateTowardsPosition2(CanH, PlyrTrans.position, 120);
        if (MBehavior == 2)
            RotateTowardsPosition2(CanH, PlyrTrans2.position, 120);
        if (MBehavior == 3)
            RotateTowardsPosition2(CanH, PlyrTrans3.position, 120);
    }
}
