/*
 * Stages a creature attack when the player's collider enters its trigger: the creature walks
 * toward the player and turns, the player is swapped for a death marker and moved away, then the
 * creature walks back to its start while the player is carried along a two-point path.
 * OnTriggerEnter runs the whole sequence as a coroutine at about 30 steps per second. Suspended
 * blocks new triggers while it or AnimeAddArg runs. A TotallyOff of 1 blocks triggering, and any
 * nonzero TotallyOff skips the animation changes.
 */
using System;
using UnityEngine;

[Serializable]
public class creature00 : MonoBehaviour
{
	public AudioSource creaturecry;

	public Animation creatureanime;

	public float alpha = 1.1f;

	public Transform crpos;

	public Transform l3crtendmark;

	public int TotallyOff;

	public Transform DepPath1;

	public Transform DepPath2;

	public Transform DepPath3;

	public int DepPathLen1 = 1;

	public int DepPathLen2 = 1;

	public Transform DeathPlyr;

	public int LenRotI = 20;

	public int CrPathBackLen = 1;

	public float DeltaX = 0.1f;

	public float DeltaY = 0.1f;

	public float DeltaZ = 0.1f;

	public float OriginX = 0.1f;

	public float OriginZ = 0.1f;

	public float FollowX = 0.1f;

	public float FollowZ = 0.1f;

	public float dxalpha = 0.5f;

	public float dzalpha = 0.1f;

	public float HideRadius = 3.1f;

	public Transform _UnvisibleCube;

	public float ScaleX = 0.01f;

	public float ScaleY = 0.01f;

	public float ScaleZ = 0.01f;

	public float NormalX = 0.01f;

	public float NormalY = 0.01f;

	public float NormalZ = 0.01f;

	public ParticleEmitter BlueEmitter;

	public Transform PlayerPos;

	private int nAnime = 5;

	private float AnimeTime = 0.15f;

	public Animation PlayerAnime;

	public int Suspended;

	public int locked;

	public Transform Dimension1;

	public Transform Dimension2;

	private float tiledim;

	public float EdgeX1;

	public float EdgeX2;

	public float EdgeX3;

	public float EdgeX4;

	public float minz;

	public float XDifference;

	public int binx = 3;

	public int biny = 6;

	public Transform anotherbin;

	public Transform thisbinin;

	public int StepIndex;

	private UnityScript.Lang.Array lg = new UnityScript.Lang.Array(11);

	/// <summary>
	/// Slides this object by (dx, dz) in nAnime equal steps with AnimeTime between them: with the
	/// defaults, dx = 1 moves 0.2 per step over 0.75 seconds, with Suspended held at 1 throughout.
	/// </summary>
	public System.Collections.IEnumerator AnimeAddArg(float dx, float dz)
	{
		Suspended = 1;
		for (int i = 0; i < nAnime; i++)
		{
			Vector3 position = gameObject.transform.position;
			position.x = gameObject.transform.position.x + dx / nAnime;
			gameObject.transform.position = position;
			position.z = gameObject.transform.position.z + dz / nAnime;
			gameObject.transform.position = position;
			yield return new WaitForSeconds(AnimeTime);
		}
		Suspended = 0;
		yield break;
	}

	public bool AddCond(int x, int y, int xnew, int ynew)
	{
		return 1 > 0;
	}

	/// <summary>
	/// X moves a dxalpha fraction of the gap to l3crtendmark, but only while the player is past the
	/// mark on +x. Z always moves a dzalpha fraction toward FollowZ. With dxalpha 0.25, x 10 and a
	/// mark at 6 gives 9; with dzalpha 0.5, z 2 toward 4 gives 3.
	/// </summary>
	private void PullPlayerToEnd()
	{
		Vector3 position;
		if (PlayerPos.position.x > l3crtendmark.position.x)
		{
			position = PlayerPos.position;
			position.x = PlayerPos.position.x + dxalpha * (l3crtendmark.position.x - PlayerPos.position.x);
			PlayerPos.position = position;
		}
		position = PlayerPos.position;
		position.z = PlayerPos.position.z + (FollowZ - PlayerPos.position.z) * dzalpha;
		PlayerPos.position = position;
	}

	public System.Collections.IEnumerator OnTriggerEnter(Collider other)
	{
		if (TotallyOff != 1 && Suspended != 1)
		{
			// These overwrite the inspector values on every accepted trigger, so each approach
			// step advances the creature 0.3 units.
			alpha = 0.3f;
			HideRadius = 1.9f;
			// The tile size is one eleventh of the span between the two dimension markers.
			tiledim = Mathf.Abs(Dimension1.position.x - Dimension2.position.x);
			tiledim = tiledim / 11;
			if (other.GetComponent(typeof(ThirdPersonStatus)))
			{
				Suspended = 1;
				FollowX = PlayerPos.position.x;
				FollowZ = gameObject.transform.position.z;
				if (TotallyOff == 0)
				{
					creatureanime.CrossFade("stop", 0.1f);
					creatureanime.wrapMode = WrapMode.Loop;
					creatureanime.CrossFade("walk", 0.1f);
					creatureanime.wrapMode = WrapMode.Loop;
				}
				DeltaX = crpos.position.x - PlayerPos.position.x;
				DeltaZ = crpos.position.z - PlayerPos.position.z;
				OriginX = crpos.position.x;
				OriginZ = crpos.position.z;
				dxalpha = 0.25f;
				dzalpha = 0.5f;
				Vector3 position;
				// The loop stops once the creature is within half a tile of the player on x, or
				// after 100 steps. DeltaX is sampled before each move, so the test lags one step.
				// The count is saved in CrPathBackLen so the walk back takes as many steps.
				for (StepIndex = 0; StepIndex < 100 && DeltaX * DeltaX > 0.25f * tiledim * tiledim; StepIndex++)
				{
					DeltaX = crpos.position.x - PlayerPos.position.x;
					position = crpos.position;
					position.x = crpos.position.x + alpha;
					crpos.position = position;
					yield return new WaitForSeconds(0.033333335f);
					PullPlayerToEnd();
				}
				CrPathBackLen = StepIndex;
				if (TotallyOff == 0)
				{
					creatureanime.CrossFade("stop", 0.1f);
					creatureanime.wrapMode = WrapMode.Loop;
					creatureanime.CrossFade("hide", 0.1f);
					creatureanime.wrapMode = WrapMode.ClampForever;
				}
				LenRotI = 20;
				// Twenty steps of -4.5 degrees turn the creature 90 degrees while the pull
				// continues.
				for (StepIndex = 0; StepIndex < LenRotI; StepIndex++)
				{
					crpos.Rotate(0, 90f * -1 / LenRotI, 0);
					PullPlayerToEnd();
					yield return new WaitForSeconds(0.033333335f);
				}
				if (creaturecry) creaturecry.Play();
				DeathPlyr.position = PlayerPos.position;
				PlayerPos.position = _UnvisibleCube.position;
				for (StepIndex = 0; StepIndex < 5; StepIndex++)
				{
					position = crpos.position;
					position.x = crpos.position.x + alpha;
					crpos.position = position;
					yield return new WaitForSeconds(0.033333335f);
				}
				BlueEmitter.emit = true;
				DepPathLen1 = 100;
				// One shared timeline of max(101, 60 + CrPathBackLen) steps. In steps 0 to 100 the
				// player moves from DepPath1 to DepPath2 by the fraction StepIndex/100. In steps 0
				// to 19 the creature turns another 90 degrees. In the next CrPathBackLen steps it
				// walks back. After that it turns again.
				for (StepIndex = 0; StepIndex < Mathf.Max(DepPathLen1 + 1, (3 * LenRotI) + CrPathBackLen); StepIndex++)
				{
					if (StepIndex < (DepPathLen1 + 1)) PlayerPos.position = (StepIndex * 1.0f / DepPathLen1) * DepPath2.position + ((DepPathLen1 - StepIndex) * 1.0f / DepPathLen1) * DepPath1.position;
					if (StepIndex < LenRotI) crpos.Rotate(0, 90f * -1 / LenRotI, 0);
					else if (StepIndex == LenRotI)
					{
						if (TotallyOff == 0)
						{
							creatureanime.CrossFade("stop", 0.1f);
							creatureanime.wrapMode = WrapMode.Loop;
							creatureanime.CrossFade("walk", 0.1f);
							creatureanime.wrapMode = WrapMode.Loop;
						}
						// The offset is taken from the current position, so the walk ends back on
						// OriginX/OriginZ even though the five extra steps carried the creature
						// past where the approach stopped.
						DeltaX = ((crpos.position.x * -1) + OriginX) / CrPathBackLen;
						DeltaZ = ((crpos.position.z * -1) + OriginZ) / CrPathBackLen;
					}
					if (!(StepIndex < LenRotI) && StepIndex < (LenRotI + CrPathBackLen))
					{
						position = crpos.position;
						position.x = crpos.position.x + DeltaX;
						crpos.position = position;
						position = crpos.position;
						position.z = crpos.position.z + DeltaZ;
						crpos.position = position;
					}
					if (!(StepIndex < (LenRotI + CrPathBackLen)) && !(StepIndex > ((3 * LenRotI) + CrPathBackLen))) crpos.Rotate(0, 90f * -1 / LenRotI, 0);
					if (StepIndex == ((3 * LenRotI) + CrPathBackLen) && TotallyOff == 0)
					{
						creatureanime.CrossFade("stop", 0.1f);
						creatureanime.wrapMode = WrapMode.Loop;
						creatureanime.CrossFade("idle", 0.1f);
						creatureanime.wrapMode = WrapMode.Loop;
					}
					yield return new WaitForSeconds(0.03333333f);
				}
				// Repeated here because the in-loop idle switch is reached only when 60 +
				// CrPathBackLen is at most 101.
				if (TotallyOff == 0)
				{
					creatureanime.CrossFade("stop", 0.1f);
					creatureanime.wrapMode = WrapMode.Loop;
					creatureanime.CrossFade("idle", 0.1f);
					creatureanime.wrapMode = WrapMode.Loop;
				}
				BlueEmitter.emit = false;
				Suspended = 0;
			}
		}
		yield break;
	}

	public void Reset()
	{
	}

	public void Start()
	{
		creatureanime.CrossFade("idle", 0.1f);
		creatureanime.wrapMode = WrapMode.Loop;
	}

	public void Main()
	{
	}
}
