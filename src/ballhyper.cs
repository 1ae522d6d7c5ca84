/*
 * Moves a ball, a bin and a creature through scripted frame-by-frame motion when something enters
 * this object's trigger. A player collider is teleported along a straight path between two markers
 * while a particle effect runs. Any other collider either disables the creature, when the ball is
 * already on it, or runs the ball hop: an optional sideways slide, then two parabolic jumps while
 * the bin slides and spins back toward its start position. Start caches the original positions of
 * two objects and parks them at the spawn point, so the hop can restore them later. Integer flags
 * here and on other components carry the state between triggers.
 */
using System;
using UnityEngine;

[Serializable]
public class ballhyper : MonoBehaviour
{
	public AudioSource vedrofall;

	public AudioSource vedrofall2;

	public AudioSource creaturecry;

	public AudioSource OtherSound;

	public Transform UpdCube;

	public Animation ballanime;

	public Transform ball;

	/// <summary>
	/// Set to 1 while the bin hop runs so another trigger cannot start a second hop. It is reset to
	/// 0 when the hop ends.
	/// </summary>
	public int locked = 0;

	public Transform PlayerPos;

	public Transform DeathPlyr;

	public Transform DepPath1;

	public Transform DepPath2;

	public Transform DepPath3;

	/// <summary>
	/// Number of interpolation steps for the player path. Each player hit overwrites it with 100.
	/// </summary>
	public int DepPathLen1 = 1;

	public int DepPathLen2 = 1;

	public Transform crtrigger;

	public Transform balltrigger0;

	public Transform clipldwall;

	public Transform creature;

	public Animation creaturea;

	public int IsCreatureHandled = 0;

	public int IsBallOnCreature = 0;

	public Transform bdt;

	public float bdtx = 0.1f;

	public float bdty = 0.1f;

	public float bdtz = 0.1f;

	public Animation vedrokodakanime;

	public Transform vedrokodakanimated;

	public Transform vedrokodakstatic;

	public float vksx = 0.1f;

	public float vksy = 0.1f;

	public float vksz = 0.1f;

	public Transform dim1;

	public Transform dim2;

	public float dimx = 0.1f;

	public float BinAngle = 0.1f;

	public Transform spawnPoint;

	public Transform bin;

	public float alpha = 0.01f;

	public float byold = 0.1f;

	public float jumpHeight = 0.01f;

	public float jumpHeight2 = 0.01f;

	public float stepCount = 0.01f;

	public float stepDeltaX = 0.01f;

	public float stepDeltaY = 0.01f;

	public float stepDeltaZ = 0.01f;

	public ParticleEmitter FinalEmitter;

	public ParticleEmitter BlueEmitter;

	/// <summary>
	/// Unity runs this as a coroutine. Each yield waits about one frame at 30 fps.
	/// </summary>
	public virtual System.Collections.IEnumerator OnTriggerEnter(Collider other)
	{
		if (other.GetComponent(typeof(ThirdPersonStatus)))
		{
			if (null != creaturecry) creaturecry.Play();
			DeathPlyr.position = PlayerPos.position;
			// Step 0 of the loop below moves the player again, to exactly DepPath1.
			PlayerPos.position = spawnPoint.position;
			BlueEmitter.emit = true;
			DepPathLen1 = 100;
			for (int step = 0; step < DepPathLen1 + 1; ++step)
			{
				// Linear blend with weight step/100 on DepPath2. Step 50 gives the midpoint and
				// step 100 lands on DepPath2, so the loop makes 101 moves.
				if (step < DepPathLen1 + 1) PlayerPos.position = (step * 1.0f / DepPathLen1) * DepPath2.position + ((DepPathLen1 - step) * 1.0f / DepPathLen1) * DepPath1.position;
				yield return new WaitForSeconds(0.03333333f);
			}
			BlueEmitter.emit = false;
		}
		else
		{
			// Per-frame x offset for the sideways slide. The hop later replaces it with -3.
			alpha = 2.88f * -1;
			// When the ball already sits on the creature, the creature loops its animation and is
			// switched off, and the coroutine ends before the bin logic.
			if (IsBallOnCreature == 1)
			{
				if (null != OtherSound) OtherSound.Stop();
				if (null != creaturecry) creaturecry.Play();
				IsCreatureHandled = 1;
				creaturea.CrossFade("yadro", 0.1f);
				creaturea.wrapMode = WrapMode.Loop;
				crtrigger.GetComponent<creature00>().Suspended = 1;
				crtrigger.GetComponent<creature00>().TotallyOff = 1;
				balltrigger0.GetComponent<yelrobotignite>().locked2 = 1;
				yield break;
			}
			else if (bdt.GetComponent<trashenc_trenoga1_forl3>().binx == 4)
			{
				// Twelve frames of -2.88 shift the ball by -34.56 in x.
				stepCount = 12;
				ballanime.Stop();
				if (null != vedrofall2) vedrofall2.Play();
				for (int step = 0; step < stepCount; ++step)
				{
					ball.position = new Vector3(ball.position.x + alpha, ball.position.y, ball.position.z);
					// While biny is 7 the ball is marked as on the creature. The creature moves
					// with the ball only once an earlier trigger has set IsCreatureHandled.
					if (bdt.GetComponent<trashenc_trenoga1_forl3>().biny == 7)
					{
						IsBallOnCreature = 1;
						if (IsCreatureHandled == 1) creature.position = new Vector3(creature.position.x + alpha, creature.position.y, creature.position.z);
					}
					yield return new WaitForSeconds(0.033333335f);
				}
				// Tells the update cube the level is done once the creature is fully off.
				if (crtrigger.GetComponent<creature00>().TotallyOff == 1) UpdCube.GetComponent<UPDATEcubeL3>().ldtotallydone = 1;
			}
			if (IsCreatureHandled == 1)
			{
				FinalEmitter.emit = true;
				clipldwall.position = spawnPoint.position;
			}
			// Suspended is set after the (4,6) bucket drop, so later non-player triggers end here.
			if (bin.GetComponent<trashenc_trenoga1_forl3>().Suspended != 0) yield break;
			if (locked == 0)
			{
				locked = 1;
				ballanime.Stop();
				if (null != audio) audio.Play();
				jumpHeight = 26;
				stepCount = 10;
				byold = ball.position.y;
				alpha = -3;
				// Dividing by stepCount + 1 (11) matches the loop below, which runs steps 0 to 10.
				// The bin therefore ends exactly at its start position after one full 360-degree
				// turn.
				stepDeltaX = ((((bin.GetComponent<trashenc_trenoga1_forl3>().StartPosX * 1) - bin.position.x) / (stepCount + 1)));
				stepDeltaY = ((((bin.GetComponent<trashenc_trenoga1_forl3>().StartPosY * 1) - bin.position.y) / (stepCount + 1)));
				stepDeltaZ = ((((bin.GetComponent<trashenc_trenoga1_forl3>().StartPosZ * 1) - bin.position.z) / (stepCount + 1)));
				BinAngle = 360;
				// The (4,6) cell slides the bin by -dimx in x only and turns it 330 degrees.
				if (bin.GetComponent<trashenc_trenoga1_forl3>().binx == 4 && bin.GetComponent<trashenc_trenoga1_forl3>().biny == 6)
				{
					stepDeltaX = dimx * -1 / (stepCount + 1);
					stepDeltaY = 0;
					stepDeltaZ = 0;
					BinAngle = 330;
				}
				for (int step = 0; step < stepCount + 0.5f; ++step)
				{
					// stepCount / 2 is 5, so the bucket falls at the peak of the jump.
					if (step == stepCount / 2 && bin.GetComponent<trashenc_trenoga1_forl3>().binx == 4 && bin.GetComponent<trashenc_trenoga1_forl3>().biny == 6)
					{
						if (null != vedrofall) vedrofall.Play();
						vedrokodakanime.CrossFade("vedrofall", 0.1f);
						vedrokodakanime.wrapMode = WrapMode.Once;
					}
					// Parabola byold + 4h*s*(10-s)/100: steps 0 and 10 give byold, and step 5
					// gives byold + 26.
					ball.position = new Vector3(ball.position.x, byold + ((4 * jumpHeight) * (step * (stepCount - step))) / (stepCount * stepCount), ball.position.z);
					// Moves the ball -3 in z per step, 33 over the jump.
					ball.position = new Vector3(ball.position.x, ball.position.y, ball.position.z + alpha);
					bin.position = new Vector3(bin.position.x + stepDeltaX, bin.position.y, bin.position.z);
					bin.position = new Vector3(bin.position.x, bin.position.y + stepDeltaY, bin.position.z);
					bin.position = new Vector3(bin.position.x, bin.position.y, bin.position.z + stepDeltaZ);
					bin.Rotate(0, BinAngle / (stepCount + 1), 0);
					yield return new WaitForSeconds(0.033333f);
				}
				jumpHeight2 = 13;
				// Second, lower hop that peaks 13 above byold and moves the ball another -33 in z.
				for (int step = 0; step < stepCount + 0.5f; ++step)
				{
					ball.position = new Vector3(ball.position.x, byold + ((4 * jumpHeight2) * (step * (stepCount - step))) / (stepCount * stepCount), ball.position.z);
					ball.position = new Vector3(ball.position.x, ball.position.y, ball.position.z + alpha);
					// Tips the bin by -105/11 degrees per step, -105 degrees in total.
					if (bin.GetComponent<trashenc_trenoga1_forl3>().binx == 4 && bin.GetComponent<trashenc_trenoga1_forl3>().biny == 6) bin.Rotate(0, 0, -105 / (stepCount + 1));
					yield return new WaitForSeconds(0.033333f);
				}
				if (bin.GetComponent<trashenc_trenoga1_forl3>().binx == 4 && bin.GetComponent<trashenc_trenoga1_forl3>().biny == 6)
				{
					// Swaps the animated bucket out for the static one and puts the static bucket
					// and bdt back at their cached positions.
					vedrokodakanimated.position = spawnPoint.position;
					vedrokodakstatic.position = new Vector3(vksx, vedrokodakstatic.position.y, vedrokodakstatic.position.z);
					vedrokodakstatic.position = new Vector3(vedrokodakstatic.position.x, vksy, vedrokodakstatic.position.z);
					vedrokodakstatic.position = new Vector3(vedrokodakstatic.position.x, vedrokodakstatic.position.y, vksz);
					if (null != vedrofall2) vedrofall2.Play();
					bdt.position = new Vector3(bdtx, bdt.position.y, bdt.position.z);
					bdt.position = new Vector3(bdt.position.x, bdty, bdt.position.z);
					bdt.position = new Vector3(bdt.position.x, bdt.position.y, bdtz);
				}
				// Updates the bin's grid cell. (4,6) becomes (3,6) and is suspended; any other
				// cell becomes (7,4).
				if (bin.GetComponent<trashenc_trenoga1_forl3>().binx == 4 && bin.GetComponent<trashenc_trenoga1_forl3>().biny == 6)
				{
					bin.GetComponent<trashenc_trenoga1_forl3>().binx = 3;
					bin.GetComponent<trashenc_trenoga1_forl3>().Suspended = 1;
				}
				else
				{
					bin.GetComponent<trashenc_trenoga1_forl3>().binx = 7;
					bin.GetComponent<trashenc_trenoga1_forl3>().biny = 4;
				}
				locked = 0;
			}
		}
		yield break;
	}

	public virtual void Start()
	{
		// One eleventh of the x distance from dim1 to dim2, the bin's slide in the (4,6) case.
		dimx = (dim2.position.x - dim1.position.x) / 11;
		vedrokodakanime.CrossFade("idle", 0.1f);
		vedrokodakanime.wrapMode = WrapMode.Loop;
		alpha = 0.05f;
		// Cached before parking at the spawn point so the (4,6) hop can restore them.
		bdtx = bdt.position.x;
		bdty = bdt.position.y;
		bdtz = bdt.position.z;
		bdt.position = spawnPoint.position;
		vksx = vedrokodakstatic.position.x;
		vksy = vedrokodakstatic.position.y;
		vksz = vedrokodakstatic.position.z;
		vedrokodakstatic.position = spawnPoint.position;
	}

	public ballhyper()
	{
	}
}
