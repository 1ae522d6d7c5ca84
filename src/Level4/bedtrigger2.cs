/*
 * Places the ball the player is carrying on a bed spot when the player enters this trigger, and
 * records the drop in the UPDATEcubeL4 state on UpdCube. For carried ball 1, 3, 4 or 5, the
 * matching ball moves to ballpos plus an offset. The carried number is then cleared to -1, and
 * MobileChanged and cp2busy are raised. Engaged latches, so this spot accepts only one ball.
 */
using System;
using UnityEngine;

[Serializable]
public class bedtrigger2 : MonoBehaviour
{
	public Transform UpdCube;
	public Transform ballpos;

	public Transform ball1;
	public Transform ball3;
	public Transform ball4;
	public Transform ball5;

	public int Engaged;
	public int ThisBall;

	public float corx;
	public float cory;
	public float corz;

	/// <summary>
	/// These offsets are overwritten before use: OnTriggerEnter sets corx to -2 and corz to 0, and
	/// each branch sets its own cory.
	/// </summary>
	public bedtrigger2()
	{
		Engaged = 0;
		ThisBall = 1;
		corx = 0.1f;
		cory = 0.1f;
		corz = 0.1f;
	}

	public void OnTriggerEnter(Collider other)
	{
		// Only colliders with a ThirdPersonStatus component count. If the carried number is none
		// of 1, 3, 4 or 5, nothing changes and Engaged stays 0, so a later entry can still drop a
		// ball.
		if (Engaged == 0 && other.GetComponent(typeof(ThirdPersonStatus)))
		{
			corx = -2;
			corz= 0;
			// The four checks run in sequence, but a match sets the number to -1, so at most one
			// branch fires per entry. Example: with ballpos at (10, 0, 5) and ball 5 carried, the
			// ball ends at (8, 0.5, 5); balls 1 and 3 sit 1 higher, and ball 4 stays at ballpos
			// height.
			if (UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball == 1)
			{
				Engaged = 1;
				ball1.position = ballpos.position;
				cory=1;
				ball1.position = new Vector3(ball1.position.x, ball1.position.y + cory, ball1.position.z);
				ball1.position = new Vector3(ball1.position.x + corx, ball1.position.y, ball1.position.z);
				ball1.position = new Vector3(ball1.position.x, ball1.position.y, ball1.position.z + corz);
				UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball = -1;
				UpdCube.GetComponent<UPDATEcubeL4>().MobileChanged = 1;
				UpdCube.GetComponent<UPDATEcubeL4>().cp2busy = 1;
			}
			if (UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball == 3)
			{
				Engaged = 1;
				ball3.position = ballpos.position;
				cory=1;
				ball3.position = new Vector3(ball3.position.x, ball3.position.y + cory, ball3.position.z);
				ball3.position = new Vector3(ball3.position.x + corx, ball3.position.y, ball3.position.z);
				ball3.position = new Vector3(ball3.position.x, ball3.position.y, ball3.position.z + corz);
				UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball = -1;
				UpdCube.GetComponent<UPDATEcubeL4>().MobileChanged = 1;
				UpdCube.GetComponent<UPDATEcubeL4>().cp2busy = 1;
			}
			if (UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball == 4)
			{
				Engaged = 1;
				ball4.position = ballpos.position;
				cory=0;
				ball4.position = new Vector3(ball4.position.x, ball4.position.y + cory, ball4.position.z);
				ball4.position = new Vector3(ball4.position.x + corx, ball4.position.y, ball4.position.z);
				ball4.position = new Vector3(ball4.position.x, ball4.position.y, ball4.position.z + corz);
				UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball = -1;
				UpdCube.GetComponent<UPDATEcubeL4>().MobileChanged = 1;
				UpdCube.GetComponent<UPDATEcubeL4>().cp2busy = 1;
			}
			if (UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball == 5)
			{
				Engaged = 1;
				ball5.position = ballpos.position;
				cory=0.5f;
				ball5.position = new Vector3(ball5.position.x, ball5.position.y + cory, ball5.position.z);
				ball5.position = new Vector3(ball5.position.x + corx, ball5.position.y, ball5.position.z);
				ball5.position = new Vector3(ball5.position.x, ball5.position.y, ball5.position.z + corz);
				UpdCube.GetComponent<UPDATEcubeL4>().numofcarriedball = -1;
				UpdCube.GetComponent<UPDATEcubeL4>().MobileChanged = 1;
				UpdCube.GetComponent<UPDATEcubeL4>().cp2busy = 1;
			}
		}
	}
}
