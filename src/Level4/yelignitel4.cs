/*
 * Plays a one-time robot sequence when the player enters the trigger. The robot walks in and plays
 * its podkat animation, then the ball is revealed at its recorded start and animated. The code
 * marks cp5busy on UpdCube, and the robot turns, walks back, turns again and idles. Start must run
 * first, because it records the ball's start and hides the ball at Unvis.
 */
using System;
using UnityEngine;

[Serializable]
public class yelignitel4 : MonoBehaviour
{
	public Animation RobotWalkAnimation;
	public Animation ballanime;
	public Transform UpdCube;
	public int locked;
	public int locked2;
	public float BallStartX;
	public float BallStartY;
	public float BallStartZ;
	public Transform yrobot;
	public Transform Unvis;
	public Transform ball;
	public float alpha;
	public int LoopIndex;
	public int LenRotI;

	public System.Collections.IEnumerator OnTriggerEnter(Collider other)
	{
		// locked is set at once and never cleared, so re-entering during or after the sequence
		// does nothing. locked2 is a second gate that this class only reads.
		if (other.GetComponent(typeof(ThirdPersonStatus)) && locked == 0 && locked2 == 0)
		{
			locked = 1;
			RobotWalkAnimation.CrossFade("walk", 0.1f);
			RobotWalkAnimation.wrapMode = WrapMode.Loop;
			LoopIndex = 0;
			// With alpha at -0.05 from Start, each of the 20 steps moves x by -0.05 and z by
			// -0.15. That totals (-1, 0, -3) over about 0.67 s, and the return walk undoes it.
			while (LoopIndex < 20)
			{
				float robotX = yrobot.position.x + this.alpha;
				yrobot.position = new Vector3(robotX, yrobot.position.y, yrobot.position.z);
				float robotZ = yrobot.position.z + 3 * this.alpha;
				yrobot.position = new Vector3(yrobot.position.x, yrobot.position.y, robotZ);
				yield return new WaitForSeconds(0.03333333f);
				LoopIndex += 1;
			}
			RobotWalkAnimation.CrossFade("podkat", 0.1f);
			RobotWalkAnimation.wrapMode = WrapMode.Loop;
			yield return new WaitForSeconds(4.5f);
			ball.position = new Vector3(BallStartX, ball.position.y, ball.position.z);
			ball.position = new Vector3(ball.position.x, BallStartY, ball.position.z);
			ball.position = new Vector3(ball.position.x, ball.position.y, BallStartZ);
			ballanime.CrossFade("ballanime", 0.1f);
			yield return new WaitForSeconds(4);
			RobotWalkAnimation.CrossFade("walk", 0.1f);
			RobotWalkAnimation.wrapMode = WrapMode.Loop;
			UpdCube.GetComponent<UPDATEcubeL4>().cp5busy = 1;
			LenRotI = 20;
			LoopIndex = 0;
			// 20 steps of 9 degrees, one every 0.3 s, turn the robot 180 degrees about local Z in
			// about 6 s.
			while (LoopIndex < LenRotI)
			{
				yrobot.Rotate(0, 0, 180f / LenRotI);
				yield return new WaitForSeconds(0.3f);
				LoopIndex += 1;
			}
			LoopIndex = 0;
			while (LoopIndex < 20)
			{
				float robotX = yrobot.position.x - this.alpha;
				yrobot.position = new Vector3(robotX, yrobot.position.y, yrobot.position.z);
				float robotZ = yrobot.position.z - 3 * this.alpha;
				yrobot.position = new Vector3(yrobot.position.x, yrobot.position.y, robotZ);
				yield return new WaitForSeconds(0.03333333f);
				LoopIndex += 1;
			}
			LoopIndex = 0;
			while (LoopIndex < LenRotI)
			{
				yrobot.Rotate(0, 0, 180f * -1 / LenRotI);
				yield return new WaitForSeconds(0.3f);
				LoopIndex += 1;
			}
			RobotWalkAnimation.CrossFade("idle", 0.1f);
		}
		yield return null;
	}

	public void Start()
	{
		// This replaces the constructor's alpha of 0.1, and its sign sets the inward walking
		// direction.
		alpha = 0.05f * -1;
		BallStartX = ball.position.x;
		BallStartY = ball.position.y;
		BallStartZ = ball.position.z;
		ball.position = Unvis.position;
	}

	public yelignitel4()
	{
		locked = 0;
		locked2 = 0;
		BallStartX = 0.001f;
		BallStartY = 0.001f;
		BallStartZ = 0.001f;
		alpha = 0.1f;
		LoopIndex = 1;
		LenRotI = 20;
	}
}
