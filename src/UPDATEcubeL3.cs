/*
 * Plays a scripted scene while another collider stays inside this object's trigger. Unity calls
 * OnTriggerStay each physics step, and because it returns IEnumerator, each call starts a new
 * coroutine, so many copies overlap. Every copy turns helivint slightly, then tries five sequences
 * in order: deploy objects shown one at a time, a light chase, alternating heli lights, an
 * animation hand-off, and a cube driven along nine waypoints. Integer flags are set to 1 on entry
 * and back to 0 on exit, so only one copy runs each sequence at a time while the others skip it.
 * Start must run first to record the cube's start and each deploy target.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class UPDATEcubeL3 : MonoBehaviour
{
	public virtual IEnumerator OnTriggerStay(Collider other)
	{
		// Runs on every call regardless of the flags, so the rotor turns about 1 degree per
		// physics step for as long as contact lasts.
		helivint.Rotate(0, 0, 1);
		// The f suffix makes this float division, about 0.033 s; the pause used for every step
		// below.
		yield return new WaitForSeconds(15 / 450f);
		if (depldone == 0)
		{
			depldone = 1;
			// Overrides the constructor's 0.4 before any wait uses it, so each deploy object shows
			// for 0.15 s and all four take 0.6 s.
			depltime = 0.15f;
			// Moves depl1 to the position Start recorded for it, one axis at a time;
			// Transform.position returns a Vector3 copy, so each edited axis must be written back.
			Vector3 deployPos1X = depl1.position;
			deployPos1X.x = deployOffsetX1;
			depl1.position = deployPos1X;
			Vector3 deployPos1Y = depl1.position;
			deployPos1Y.y = deployOffsetY1;
			depl1.position = deployPos1Y;
			Vector3 deployPos1Z = depl1.position;
			deployPos1Z.z = deployOffsetZ1;
			depl1.position = deployPos1Z;
			yield return new WaitForSeconds(depltime * 1);
			// Returns each object to origin before the next one moves, so at most one deploy
			// object is away from origin at once.
			depl1.position = origin.position;
			Vector3 deployPos2X = depl2.position;
			deployPos2X.x = deployOffsetX2;
			depl2.position = deployPos2X;
			Vector3 deployPos2Y = depl2.position;
			deployPos2Y.y = deployOffsetY2;
			depl2.position = deployPos2Y;
			Vector3 deployPos2Z = depl2.position;
			deployPos2Z.z = deployOffsetZ2;
			depl2.position = deployPos2Z;
			yield return new WaitForSeconds(depltime * 1);
			depl2.position = origin.position;
			Vector3 deployPos3X = depl3.position;
			deployPos3X.x = deployOffsetX3;
			depl3.position = deployPos3X;
			Vector3 deployPos3Y = depl3.position;
			deployPos3Y.y = deployOffsetY3;
			depl3.position = deployPos3Y;
			Vector3 deployPos3Z = depl3.position;
			deployPos3Z.z = deployOffsetZ3;
			depl3.position = deployPos3Z;
			yield return new WaitForSeconds(depltime * 1);
			depl3.position = origin.position;
			Vector3 deployPos4X = depl4.position;
			deployPos4X.x = deployOffsetX4;
			depl4.position = deployPos4X;
			Vector3 deployPos4Y = depl4.position;
			deployPos4Y.y = deployOffsetY4;
			depl4.position = deployPos4Y;
			Vector3 deployPos4Z = depl4.position;
			deployPos4Z.z = deployOffsetZ4;
			depl4.position = deployPos4Z;
			yield return new WaitForSeconds(depltime * 1);
			depl4.position = origin.position;
			// Cleared only after all four steps, letting a later coroutine replay the deploy.
			depldone = 0;
		}
		if (dp3done == 0)
		{
			dp3done = 1;
			deployLight1.intensity = 0;
			deployLight2.intensity = 0;
			deployLight4.intensity = 0;
			deployLight1.intensity = 1.51f;
			deployLight2.intensity = 0;
			deployLight4.intensity = 0;
			// The two waits keep light 1 on for twice depltime, 0.3 s, before light 2 takes over.
			yield return new WaitForSeconds(depltime * 1);
			yield return new WaitForSeconds(depltime * 1);
			deployLight1.intensity = 0;
			deployLight2.intensity = 1.51f;
			deployLight4.intensity = 0;
			yield return new WaitForSeconds(depltime * 1);
			deployLight1.intensity = 0;
			deployLight2.intensity = 0;
			deployLight4.intensity = 1.51f;
			yield return new WaitForSeconds(depltime * 1);
			deployLight1.intensity = 0;
			dp3done = 0;
		}
		// Alternates the two heli lights at 2.2 intensity, one second each.
		if (helidone == 0)
		{
			helidone = 1;
			helipl1.intensity = 2.2f;
			helipl2.intensity = 0;
			yield return new WaitForSeconds(1);
			helipl1.intensity = 0;
			helipl2.intensity = 2.2f;
			yield return new WaitForSeconds(1);
			helidone = 0;
		}
		// done is never set back to 0 in this class, so this hand-off plays only once per
		// component lifetime.
		if (done == 0)
		{
			done = 1;
			AddMuhaAnimation.CrossFade("flytopolice", 0.1f);
			AddMuhaAnimation.wrapMode = WrapMode.Once;
			// Together these waits give flytopolice 6.7 s before the looping clips start.
			yield return new WaitForSeconds(1);
			yield return new WaitForSeconds(5.7f);
			AddMuhaAnimation.CrossFade("aroundpolice", 0.1f);
			AddMuhaAnimation.wrapMode = WrapMode.Loop;
			PoliceMan.CrossFade("muhaeval", 0.1f);
			PoliceMan.wrapMode = WrapMode.Loop;
		}
		// A nonzero ldtotallydone, set from outside this method, blocks the cube run entirely.
		if (lddone == 0 && ldtotallydone == 0)
		{
			lddone = 1;
			// Puts the cube back at the start position Start captured, so every run begins from
			// the same place.
			Vector3 cubePosX = movingCube.position;
			cubePosX.x = cubeStartX;
			movingCube.position = cubePosX;
			Vector3 cubePosY = movingCube.position;
			cubePosY.y = ldsy;
			movingCube.position = cubePosY;
			Vector3 cubePosZ = movingCube.position;
			cubePosZ.z = cubeStartZ;
			movingCube.position = cubePosZ;
			// Fixed here, replacing the constructor's 2, so any inspector values for these two
			// fields are overwritten once a run starts.
			stepsPerSegment = 40;
			BROT = 20;
			// Segment n takes stepsPerSegment * segmentSpeedN steps and adds 1/steps of the
			// waypoint x and z delta each step, so the cube covers exactly that delta. With
			// segmentSpeed1 = 4 that is 160 steps of about 0.033 s, roughly 5.3 s. A larger speed
			// value means slower travel, and 0 or less skips the segment before any division.
			// Motion is relative, so the cube traces the path's shape from its own start, and y
			// never changes.
			for (stepIndex = 0; stepIndex < stepsPerSegment * segmentSpeed1; stepIndex++)
			{
				Vector3 segment1PosX = movingCube.position;
				segment1PosX.x = segment1PosX.x + (path2.position.x - path1.position.x) / (stepsPerSegment * segmentSpeed1);
				movingCube.position = segment1PosX;
				Vector3 segment1PosZ = movingCube.position;
				segment1PosZ.z = segment1PosZ.z + (path2.position.z - path1.position.z) / (stepsPerSegment * segmentSpeed1);
				movingCube.position = segment1PosZ;
				yield return new WaitForSeconds(15 / 450f);
			}
			// Turns 90 degrees about local z in BROT steps of 4.5 degrees; later turns alternate
			// between +90 and -90.
			for (stepIndex = 0; stepIndex < BROT; stepIndex++)
			{
				movingCube.Rotate(0, 0, 90f / BROT);
				yield return new WaitForSeconds(15 / 450f);
			}
			for (stepIndex = 0; stepIndex < stepsPerSegment * segmentSpeed2; stepIndex++)
			{
				Vector3 segment2PosX = movingCube.position;
				segment2PosX.x = segment2PosX.x + (path3.position.x - path2.position.x) / (stepsPerSegment * segmentSpeed2);
				movingCube.position = segment2PosX;
				Vector3 segment2PosZ = movingCube.position;
				segment2PosZ.z = segment2PosZ.z + (path3.position.z - path2.position.z) / (stepsPerSegment * segmentSpeed2);
				movingCube.position = segment2PosZ;
				yield return new WaitForSeconds(15 / 450f);
			}
			for (stepIndex = 0; stepIndex < BROT; stepIndex++)
			{
				movingCube.Rotate(0, 0, -90f / BROT);
				yield return new WaitForSeconds(15 / 450f);
			}
			for (stepIndex = 0; stepIndex < stepsPerSegment * segmentSpeed3; stepIndex++)
			{
				Vector3 segment3PosX = movingCube.position;
				segment3PosX.x = segment3PosX.x + (path4.position.x - path3.position.x) / (stepsPerSegment * segmentSpeed3);
				movingCube.position = segment3PosX;
				Vector3 segment3PosZ = movingCube.position;
				segment3PosZ.z = segment3PosZ.z + (path4.position.z - path3.position.z) / (stepsPerSegment * segmentSpeed3);
				movingCube.position = segment3PosZ;
				yield return new WaitForSeconds(15 / 450f);
			}
			for (stepIndex = 0; stepIndex < BROT; stepIndex++)
			{
				movingCube.Rotate(0, 0, 90f / BROT);
				yield return new WaitForSeconds(15 / 450f);
			}
			for (stepIndex = 0; stepIndex < stepsPerSegment * segmentSpeed4; stepIndex++)
			{
				Vector3 segment4PosX = movingCube.position;
				segment4PosX.x = segment4PosX.x + (path5.position.x - path4.position.x) / (stepsPerSegment * segmentSpeed4);
				movingCube.position = segment4PosX;
				Vector3 segment4PosZ = movingCube.position;
				segment4PosZ.z = segment4PosZ.z + (path5.position.z - path4.position.z) / (stepsPerSegment * segmentSpeed4);
				movingCube.position = segment4PosZ;
				yield return new WaitForSeconds(15 / 450f);
			}
			for (stepIndex = 0; stepIndex < BROT; stepIndex++)
			{
				movingCube.Rotate(0, 0, -90f / BROT);
				yield return new WaitForSeconds(15 / 450f);
			}
			// No turn is made between segments 5 and 6, so they run back to back.
			for (stepIndex = 0; stepIndex < stepsPerSegment * segmentSpeed5; stepIndex++)
			{
				Vector3 segment5PosX = movingCube.position;
				segment5PosX.x = segment5PosX.x + (path6.position.x - path5.position.x) / (stepsPerSegment * segmentSpeed5);
				movingCube.position = segment5PosX;
				Vector3 segment5PosZ = movingCube.position;
				segment5PosZ.z = segment5PosZ.z + (path6.position.z - path5.position.z) / (stepsPerSegment * segmentSpeed5);
				movingCube.position = segment5PosZ;
				yield return new WaitForSeconds(15 / 450f);
			}
			for (stepIndex = 0; stepIndex < stepsPerSegment * segmentSpeed6; stepIndex++)
			{
				Vector3 segment6PosX = movingCube.position;
				segment6PosX.x = segment6PosX.x + (path7.position.x - path6.position.x) / (stepsPerSegment * segmentSpeed6);
				movingCube.position = segment6PosX;
				Vector3 segment6PosZ = movingCube.position;
				segment6PosZ.z = segment6PosZ.z + (path7.position.z - path6.position.z) / (stepsPerSegment * segmentSpeed6);
				movingCube.position = segment6PosZ;
				yield return new WaitForSeconds(15 / 450f);
			}
			for (stepIndex = 0; stepIndex < BROT; stepIndex++)
			{
				movingCube.Rotate(0, 0, 90f / BROT);
				yield return new WaitForSeconds(15 / 450f);
			}
			for (stepIndex = 0; stepIndex < stepsPerSegment * segmentSpeed7; stepIndex++)
			{
				Vector3 segment7PosX = movingCube.position;
				segment7PosX.x = segment7PosX.x + (path8.position.x - path7.position.x) / (stepsPerSegment * segmentSpeed7);
				movingCube.position = segment7PosX;
				Vector3 segment7PosZ = movingCube.position;
				segment7PosZ.z = segment7PosZ.z + (path8.position.z - path7.position.z) / (stepsPerSegment * segmentSpeed7);
				movingCube.position = segment7PosZ;
				yield return new WaitForSeconds(15 / 450f);
			}
			for (stepIndex = 0; stepIndex < BROT; stepIndex++)
			{
				movingCube.Rotate(0, 0, -90f / BROT);
				yield return new WaitForSeconds(15 / 450f);
			}
			// The 0.9 factor cuts the step count while the step size still divides by the full
			// count. That gives 144 of 160 steps, so the cube stops 90% of the way from path8 to
			// path9.
			for (stepIndex = 0; stepIndex < stepsPerSegment * segmentSpeed8 * 0.9f; stepIndex++)
			{
				Vector3 segment8PosX = movingCube.position;
				segment8PosX.x = segment8PosX.x + (path9.position.x - path8.position.x) / (stepsPerSegment * segmentSpeed8);
				movingCube.position = segment8PosX;
				Vector3 segment8PosZ = movingCube.position;
				segment8PosZ.z = segment8PosZ.z + (path9.position.z - path8.position.z) / (stepsPerSegment * segmentSpeed8);
				movingCube.position = segment8PosZ;
				yield return new WaitForSeconds(15 / 450f);
			}
			// Snaps the cube back to origin, then waits 5 s before another coroutine may start a
			// new run.
			movingCube.position = origin.position;
			yield return new WaitForSeconds(5);
			lddone = 0;
		}
	}

	/// <summary>
	/// Defaults for the serialized fields. Start replaces the offsets and cube start, and the cube
	/// run replaces stepsPerSegment and BROT, so those values matter only before then.
	/// </summary>
	public UPDATEcubeL3()
	{
		depltime = 0.4f;
		deployOffsetX1 = 0.1f;
		deployOffsetY1 = 0.1f;
		deployOffsetZ1 = 0.1f;
		deployOffsetX2 = 0.1f;
		deployOffsetY2 = 0.1f;
		deployOffsetZ2 = 0.1f;
		deployOffsetX3 = 0.1f;
		deployOffsetY3 = 0.1f;
		deployOffsetZ3 = 0.1f;
		deployOffsetX4 = 0.1f;
		deployOffsetY4 = 0.1f;
		deployOffsetZ4 = 0.1f;
		done = 0;
		lddone = 0;
		ldtotallydone = 0;
		helidone = 0;
		depldone = 0;
		dp3done = 0;
		cubeStartX = 0.1f;
		ldsy = 0.1f;
		cubeStartZ = 0.1f;
		ldtimealpha = 1.1f;
		segmentSpeed1 = 4;
		segmentSpeed2 = 1;
		segmentSpeed3 = 4;
		segmentSpeed4 = 1;
		segmentSpeed5 = 4;
		segmentSpeed6 = 2;
		segmentSpeed7 = 4;
		segmentSpeed8 = 4;
		stepIndex = 0;
		stepsPerSegment = 2;
		BROT = 2;
	}

	/// <summary>
	/// Captures where the cube and the four deploy objects were placed in the scene as their start
	/// and target positions. Every referenced Transform must be assigned before this runs.
	/// </summary>
	public void Start()
	{
		cubeStartX = movingCube.position.x;
		ldsy = movingCube.position.y;
		cubeStartZ = movingCube.position.z;
		deployOffsetX1 = depl1.position.x;
		deployOffsetY1 = depl1.position.y;
		deployOffsetZ1 = depl1.position.z;
		deployOffsetX2 = depl2.position.x;
		deployOffsetY2 = depl2.position.y;
		deployOffsetZ2 = depl2.position.z;
		deployOffsetX3 = depl3.position.x;
		deployOffsetY3 = depl3.position.y;
		deployOffsetZ3 = depl3.position.z;
		deployOffsetX4 = depl4.position.x;
		deployOffsetY4 = depl4.position.y;
		deployOffsetZ4 = depl4.position.z;
		// Parks every deploy object at origin until the deploy sequence briefly moves it out.
		depl1.position = origin.position;
		depl2.position = origin.position;
		depl3.position = origin.position;
		depl4.position = origin.position;
	}

	public void Main()
	{
	}

	/// <summary>
	/// Pause between deploy and light-chase steps; the first deploy run sets it to 0.15.
	/// </summary>
	public float depltime;

	/// <summary>
	/// Deploy targets are stored per axis; Start fills them from the objects' placed positions.
	/// </summary>
	public float deployOffsetX1;

	public float deployOffsetY1;

	public float deployOffsetZ1;

	public float deployOffsetX2;

	public float deployOffsetY2;

	public float deployOffsetZ2;

	public float deployOffsetX3;

	public float deployOffsetY3;

	public float deployOffsetZ3;

	public float deployOffsetX4;

	public float deployOffsetY4;

	public float deployOffsetZ4;

	public Animation AddMuhaAnimation;

	public Animation PoliceMan;

	public Transform helivint;

	public Transform depl1;

	public Transform depl2;

	public Transform depl3;

	public Transform depl4;

	/// <summary>
	/// Each int flag below is 0 when its sequence is idle and 1 while a coroutine runs it.
	/// </summary>
	public int done;

	/// <summary>
	/// Gates the cube run and is cleared only after the final 5 s pause.
	/// </summary>
	public int lddone;

	public int ldtotallydone;

	public int helidone;

	public int depldone;

	public Light helipl1;

	public Light helipl2;

	public Light deployLight1;

	public Light deployLight2;

	public Light deployLight4;

	public int dp3done;

	public float cubeStartX;

	public float ldsy;

	public float cubeStartZ;

	/// <summary>
	/// Start reads this object's placement as the cube's start point for every run.
	/// </summary>
	public Transform movingCube;

	public Transform path1;

	public Transform path2;

	public Transform path3;

	public Transform path4;

	public Transform path5;

	public Transform path6;

	public Transform path7;

	public Transform path8;

	public Transform path9;

	public float ldtimealpha;

	/// <summary>
	/// Step multipliers per segment: steps equal stepsPerSegment times this value, so higher means
	/// slower.
	/// </summary>
	public int segmentSpeed1;

	public int segmentSpeed2;

	public int segmentSpeed3;

	public int segmentSpeed4;

	public int segmentSpeed5;

	public int segmentSpeed6;

	public int segmentSpeed7;

	public int segmentSpeed8;

	/// <summary>
	/// One loop counter shared by every cube loop; only one coroutine uses it at a time because
	/// lddone guards the run.
	/// </summary>
	public int stepIndex;

	public int stepsPerSegment;

	/// <summary>
	/// Number of steps per 90-degree turn; the cube run sets it to 20.
	/// </summary>
	public int BROT;

	/// <summary>
	/// Hiding spot for the deploy objects and the cube's resting point after a run.
	/// </summary>
	public Transform origin;
}
