/*
 * Runs the scripted events of one level from a trigger coroutine. While a collider stays in this
 * object's trigger, Unity starts OnTriggerStay again on each physics step, and each run walks the
 * same chain of guarded blocks. Integer fields are state codes shared by all running copies:
 * mostly 2 means request, 1 running, and 3 or higher done, while 0 starts a picture move. A block
 * changes its code before its first yield, so later runs skip it while it plays out, and blocks
 * restart one another by zeroing codes. Objects are shown and hidden by shifting them 10000 units
 * along y, and Start parks the ones that begin hidden.
 */
using System;
using UnityEngine;

[Serializable]
public class UPDATEcubeL6 : MonoBehaviour
{
	public AudioSource EXPLS;

	public AudioSource BAZSND;

	public AudioSource BALLHITAU;

	public AudioSource Cable1Audio;

	public AudioSource Valve;

	public AudioSource BindedSound;

	/// <summary>
	/// Set to 2 to start an 8.25 s hold; it reads 1 during the hold and 3 afterwards.
	/// </summary>
	public int IsRobo;

	/// <summary>
	/// Set to 1 only at the end of the lamp sequence in OnTriggerStay.
	/// </summary>
	public int IsLevelComplete;

	/// <summary>
	/// When nonzero, Start and the robot block switch the near robot's "idle" clip to play once and
	/// start it after the default animation.
	/// </summary>
	public int ActivatedNr;

	public int ActivatedFr;

	public Animation RobotNearAnime;

	public Animation RobotFarAnime;

	/// <summary>
	/// Cable sequence code: 2 requests it, 1 while it runs, 3 once it is done.
	/// </summary>
	public int IsCable1;

	/// <summary>
	/// Only picks the cable sequence's final hold: 4 s while 0, 3 s otherwise.
	/// </summary>
	public int IsCable2;

	/// <summary>
	/// Ball sequence code (2 request, 1 running, 3 done). While it is 1 the pipe and PicTwo moves
	/// run without frame waits and the pipe animations are skipped.
	/// </summary>
	public int IsRoboballPos2;

	public ParticleEmitter PScable1;

	/// <summary>
	/// Judge sequence code: 2 requests it (only honoured while IsBathRoom is 0), 1 while it runs, 3
	/// when done. Any nonzero value also adds the HShadow1i/HShadow2i pair to the shadow flicker
	/// and makes the PicThree move finish in one frame.
	/// </summary>
	public int IsJudgeDown;

	public int SpinIndex;

	public int SpinCount;

	/// <summary>
	/// Nonzero at Start parks every title object. A value of 2 loops the cup emitter. Nonzero also
	/// blocks the judge sequence and the shadow flicker and stops the robot light cycle from
	/// repeating.
	/// </summary>
	public int IsBathRoom;

	/// <summary>
	/// 1 while a shadow flicker cycle runs; set back to 0 at its end so the next run starts
	/// another.
	/// </summary>
	public int IsHShadowEngaged;

	public int HShadowNumber;

	public Transform HShadow1;

	public Transform HShadow2;

	public Transform HShadow1i;

	public Transform HShadow2i;

	/// <summary>
	/// Seconds between shadow swaps; six swaps take about 5.9 s.
	/// </summary>
	public float HShadowInterval;

	/// <summary>
	/// Pipe move code: 0 starts it, 3 while the pipe-in animation plays, and 1 from the start of
	/// the movement onward. The level-complete check needs it to be 1.
	/// </summary>
	public int IsPicOneStarted;

	public int IsPic2Started;

	/// <summary>
	/// Starts the PipeTwo move when 0, not the PicTwo one.
	/// </summary>
	public int IsPicTwoStarted;

	public int IsPicThreeStarted;

	public int IsPicFiveStarted;

	public Transform PipeOrigin;

	public Transform PipeOriginTarget;

	public Transform PipeTwo;

	public Transform PipeTwoTarget;

	public Transform PicTwo;

	public Transform PicTwoTarget;

	public Transform PicThree;

	public Transform PicThreeTarget;

	public Transform PicFive;

	public Transform PicFiveTarget;

	/// <summary>
	/// Number of steps in every picture or pipe move. It also divides each total rotation into
	/// equal per-step turns.
	/// </summary>
	public int TransformationN;

	public int iOne;

	public int PipeStepTwo;

	/// <summary>
	/// Loop counter kept in a field so the small loop can read it. After the PicFive loop ends it
	/// holds TransformationN.
	/// </summary>
	public int iFive;

	/// <summary>
	/// Scratch deltas shared by every move block; each step recomputes them before use.
	/// </summary>
	public float MoveDeltaX;

	public float MoveDeltaY;

	public float MoveDeltaZ;

	/// <summary>
	/// Total z rotation over the pipe move: 360.01 / 30 ≈ 12.0003° per step.
	/// </summary>
	public float dRotOne;

	public float dRot;

	public float dRotCur;

	public int iTwo;

	public int iThree;

	public float dRotTwo;

	public float dRot2;

	public float dRotThree;

	public float dRotFive;

	/// <summary>
	/// Guard that spaces the PicFive pinning step at one per 1/30 s.
	/// </summary>
	public int SmallLoopStarted;

	/// <summary>
	/// While 1, PicBinded follows every movement of Plyr. The end of the third elevator leg sets it
	/// to 2.
	/// </summary>
	public int IsPictureBinded;

	public int IsPictureBindedInited;

	/// <summary>
	/// Between runs these hold the player's last position; during a run they hold the movement
	/// since then.
	/// </summary>
	public float BindOffsetX;

	public float BindOffsetY;

	public float BindOffsetZ;

	public Transform PicBinded;

	public Transform Plyr;

	/// <summary>
	/// Elevator leg to run: 1, 2 and 3 move Plyr to ElevatorStopOne, Two and Three in turn; 0 means
	/// idle.
	/// </summary>
	public int ElevatorCycle;

	/// <summary>
	/// 1 while a leg is moving, so later runs do not start the same leg again.
	/// </summary>
	public int ElevatorEngaged;

	public int ElevatorCycle1Inited;

	public int ElevatorStep;

	/// <summary>
	/// Offset from the current stop to the player at the start of a leg. elply and ElevatorOffsetZ
	/// hold the y and z parts.
	/// </summary>
	public float ElevatorOffsetX;

	public float elply;

	public float ElevatorOffsetZ;

	public Transform ElevatorStopOne;

	public Transform ElevatorStopTwo;

	public Transform ElevatorStopThree;

	/// <summary>
	/// Scales the per-step wait of the second leg only; with the default 0.1 each wait is a tenth
	/// as long.
	/// </summary>
	public float SpecMulCy2;

	/// <summary>
	/// Step count for the current leg: the distance times length1mul.
	/// </summary>
	public float length1;

	/// <summary>
	/// Steps per unit of distance, so a 5-unit leg gets about 10.5 steps.
	/// </summary>
	public float length1mul;

	public ParticleEmitter PipeEmitter;

	public Animation PipeAnime;

	/// <summary>
	/// 1 while the robot animation and light cycle runs.
	/// </summary>
	public int RobotsStarted;

	public Light Robot1Light1;

	public Light Robot1Light2;

	public Light Robot2Light1;

	public Light Robot2Light2;

	public Light RoomLight;

	/// <summary>
	/// Guard that limits the vint spin to one 47° turn per 1/30 s.
	/// </summary>
	public int IsInSmallLoopFair;

	public Transform vint;

	public Transform vintout;

	/// <summary>
	/// Radio sequence code: 2 requests it, and 1 keeps the vint spinning and the radios shaking. It
	/// becomes 3 when the bazooka part ends.
	/// </summary>
	public int IsVintVersion;

	public Animation radio;

	public Animation radio1;

	public Animation radio2;

	public Animation radio3;

	public Animation radio4;

	public Transform radiot;

	public Transform radiot1;

	public Transform radiot2;

	public Transform radiot3;

	public Transform radiot4;

	/// <summary>
	/// Height of each radio shake, applied up and then down, so a full shake leaves no offset.
	/// </summary>
	public float dradio;

	public int IsRadioShakerStarted;

	public ParticleEmitter Radioexpl;

	public Transform l6eyenr;

	public Transform l6vintnr;

	public Animation bazooka;

	public ParticleEmitter LastPicEmitter;

	public Transform JTurn;

	public Animation camjudgedown;

	public ParticleEmitter BathCupEmitter;

	/// <summary>
	/// First credits code: 2 starts the reveal, 3 starts the scroll, and the scroll's end hands
	/// over to IstVZtitlesOn.
	/// </summary>
	public int IsVZtitlesOn;

	public Transform TitlesRoot;

	public Transform vztitles1;

	public Transform vztitles2;

	public Transform vztitles3;

	public Transform vztitles4;

	public Transform vztitles5;

	public Transform vztitles6;

	public Transform vztitles7;

	public Transform vztitles8;

	public Transform vztitles9;

	public Transform vztitles10;

	public Transform vztitles11;

	public Transform vztitles12;

	public Transform vztitles13;

	public Transform vztitles14;

	public Transform vztitles15;

	public Transform vztitles16;

	public Transform vztitles17;

	public Transform vztitles18;

	public Transform TitleTargetsRoot;

	public Transform tvztitles1;

	public Transform tvztitles2;

	public Transform tvztitles3;

	public Transform tvztitles4;

	public Transform tvztitles5;

	public Transform tvztitles6;

	public Transform tvztitles7;

	public Transform tvztitles8;

	public Transform tvztitles9;

	public Transform tvztitles10;

	public Transform tvztitles11;

	public Transform tvztitles12;

	public Transform tvztitles13;

	public Transform tvztitles14;

	public Transform tvztitles15;

	public Transform tvztitles16;

	public Transform tvztitles17;

	public Transform tvztitles18;

	/// <summary>
	/// Seconds between revealing two title objects; 18 objects take 9 s.
	/// </summary>
	public float TitlesTime;

	public int TitleIndex;

	/// <summary>
	/// Steps per scroll block; together with TitleStep, one block moves the root 1.0 unit.
	/// </summary>
	public int TitleCount;

	public float TitleStep;

	/// <summary>
	/// Second credits code: 2 starts the reveal of tvztitles, 3 starts their scroll and end cards,
	/// and 7 marks the end.
	/// </summary>
	public int IstVZtitlesOn;

	public int VZtitlescount;

	public int TitleBlockIndex;

	public Transform last4_1;

	public Transform last4_2;

	public Transform last4_3;

	public Transform last4_4;

	public Transform there1;

	public Transform there2;

	public Transform after1;

	public Transform after2;

	/// <summary>
	/// Set once when the lamp sequence begins; nothing here clears it, so the sequence runs at most
	/// once.
	/// </summary>
	public int IsLevelCompleteSeqInited;

	/// <summary>
	/// Its cables component must report CablesIndicator 1 before the level can complete.
	/// </summary>
	public Transform TriggerCables;

	/// <summary>
	/// Must be 1 for the level-complete sequence to start.
	/// </summary>
	public int IsGameMode;

	public ParticleEmitter LampEmitter1;

	public ParticleEmitter LampEmitter2;

	public ParticleEmitter LampEmitter3;

	/// <summary>
	/// Sets field defaults. For serialized fields, values saved with the scene replace these when
	/// Unity loads the component.
	/// </summary>
	public UPDATEcubeL6()
	{
		IsRobo = 0;
		IsLevelComplete = 0;
		ActivatedNr = 1;
		ActivatedFr = 1;
		IsCable1 = 0;
		IsCable2 = 0;
		IsRoboballPos2 = 0;
		IsJudgeDown = 0;
		SpinIndex = 0;
		SpinCount = 0;
		IsBathRoom = 0;
		IsHShadowEngaged = 0;
		HShadowNumber = 1;
		HShadowInterval = 0.99f;
		IsPicOneStarted = 0;
		IsPic2Started = 0;
		IsPicTwoStarted = 0;
		IsPicThreeStarted = 0;
		IsPicFiveStarted = 0;
		TransformationN = 30;
		iOne = 0;
		PipeStepTwo = 0;
		iFive = 0;
		MoveDeltaX = 0.1f;
		MoveDeltaY = 0.1f;
		MoveDeltaZ = 0.1f;
		dRotOne = 360.01f;
		dRot = 0.01f;
		dRotCur = 0.01f;
		iTwo = 0;
		iThree = 0;
		dRotTwo = 360.01f;
		dRot2 = 360.01f;
		dRotThree = 360.01f;
		dRotFive = 360.01f;
		SmallLoopStarted = 0;
		IsPictureBinded = 0;
		IsPictureBindedInited = 0;
		BindOffsetX = 0.1f;
		BindOffsetY = 0.1f;
		BindOffsetZ = 0.1f;
		ElevatorCycle = 0;
		ElevatorEngaged = 0;
		ElevatorCycle1Inited = 0;
		ElevatorStep = 0;
		ElevatorOffsetX = 0.1f;
		elply = 0.1f;
		ElevatorOffsetZ = 0.1f;
		SpecMulCy2 = 0.1f;
		length1 = 0.1f;
		length1mul = 2.1f;
		RobotsStarted = 0;
		IsInSmallLoopFair = 0;
		IsVintVersion = 0;
		dradio = 0.45f;
		IsRadioShakerStarted = 0;
		IsVZtitlesOn = 0;
		TitlesTime = 0.5f;
		TitleIndex = 0;
		TitleCount = 10;
		TitleStep = 0.1f;
		IstVZtitlesOn = 0;
		VZtitlescount = 0;
		TitleBlockIndex = 0;
		IsLevelCompleteSeqInited = 0;
		IsGameMode = 0;
	}

	/// <summary>
	/// Each run checks the blocks from top to bottom, and a block that yields holds up only that
	/// run's later blocks. Runs started on later physics steps skip busy blocks by their changed
	/// codes. Because each block checks a code set by an earlier block only on a later run, two
	/// stages of one chain never run in the same copy, except the elevator legs, which chain on
	/// purpose.
	/// </summary>
	public System.Collections.IEnumerator OnTriggerStay(Collider other)
	{
		Vector3 position;
		// The hold only changes the code; other parts can watch it go from 1 to 3.
		if (IsRobo == 2)
		{
			IsRobo = 1;
			yield return new WaitForSeconds(8.25f);
			IsRobo = 3;
		}
		// The two picture moves must have started and the cables must be done before this sequence
		// runs. It takes about 10 s: dim the room, burst the three lamps for 2 s, restore the
		// light, then flag completion.
		if (IsGameMode == 1 && IsPicOneStarted == 1 && IsPic2Started == 1 && IsLevelCompleteSeqInited == 0 && TriggerCables.GetComponent<cables>().CablesIndicator == 1)
		{
			IsLevelCompleteSeqInited = 1;
			yield return new WaitForSeconds(5);
			RoomLight.intensity = 0.2f;
			yield return new WaitForSeconds(2);
			LampEmitter1.emit = true;
			LampEmitter2.emit = true;
			LampEmitter3.emit = true;
			yield return new WaitForSeconds(2);
			LampEmitter1.emit = false;
			LampEmitter2.emit = false;
			LampEmitter3.emit = false;
			RoomLight.intensity = 1.313f;
			yield return new WaitForSeconds(1);
			IsLevelComplete = 1;
		}
		// Last credits stage. It scrolls the tvz titles, then shows the last4, there and after
		// cards in order.
		if (IstVZtitlesOn == 3)
		{
			IstVZtitlesOn = 4;
			// There are 11 blocks, from 10 down to 0, of 10 steps each; every step raises the root
			// 0.1 after 1/30 s. After blocks 10 to 6 the root drops back by 1.0, so the first five
			// blocks repeat the same rise and only the last six keep it. The net rise is 6 units
			// over 110 steps, about 3.7 s.
			for (TitleBlockIndex = 10; TitleBlockIndex >= 0; TitleBlockIndex--)
			{
				for (TitleIndex = 0; TitleIndex < TitleCount; TitleIndex++)
				{
					position = TitleTargetsRoot.position;
					position.y += TitleStep;
					TitleTargetsRoot.position = position;
					yield return new WaitForSeconds(0.033333335f);
				}
				if (TitleBlockIndex > 5)
				{
					position = TitleTargetsRoot.position;
					position.y -= TitleStep * TitleCount;
					TitleTargetsRoot.position = position;
				}
			}
			// The four last4 cards appear 2 s apart, stay 5 s, then drop together; after that come
			// the two there cards and then the two after cards. The after cards are not lowered
			// again.
			position = last4_1.position;
			position.y += 10000;
			last4_1.position = position;
			yield return new WaitForSeconds(2);
			position = last4_2.position;
			position.y += 10000;
			last4_2.position = position;
			yield return new WaitForSeconds(2);
			position = last4_3.position;
			position.y += 10000;
			last4_3.position = position;
			yield return new WaitForSeconds(2);
			position = last4_4.position;
			position.y += 10000;
			last4_4.position = position;
			yield return new WaitForSeconds(5);
			position = last4_1.position;
			position.y -= 10000;
			last4_1.position = position;
			position = last4_2.position;
			position.y -= 10000;
			last4_2.position = position;
			position = last4_3.position;
			position.y -= 10000;
			last4_3.position = position;
			position = last4_4.position;
			position.y -= 10000;
			last4_4.position = position;
			yield return new WaitForSeconds(0.5f);
			position = there1.position;
			position.y += 10000;
			there1.position = position;
			yield return new WaitForSeconds(2);
			position = there2.position;
			position.y += 10000;
			there2.position = position;
			yield return new WaitForSeconds(5);
			position = there1.position;
			position.y -= 10000;
			there1.position = position;
			position = there2.position;
			position.y -= 10000;
			there2.position = position;
			yield return new WaitForSeconds(0.5f);
			position = after1.position;
			position.y += 10000;
			after1.position = position;
			yield return new WaitForSeconds(2);
			position = after2.position;
			position.y += 10000;
			after2.position = position;
			yield return new WaitForSeconds(7.5f);
			IstVZtitlesOn = 7;
		}
		// Raises the target root and then each tvztitles object, TitlesTime apart. Code 3 is
		// picked up by a later run, because its block sits above this one.
		if (IstVZtitlesOn == 2)
		{
			IstVZtitlesOn = 1;
			position = TitleTargetsRoot.position;
			position.y += 10000;
			TitleTargetsRoot.position = position;
			position = tvztitles1.position;
			position.y += 10000;
			tvztitles1.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles2.position;
			position.y += 10000;
			tvztitles2.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles3.position;
			position.y += 10000;
			tvztitles3.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles4.position;
			position.y += 10000;
			tvztitles4.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles5.position;
			position.y += 10000;
			tvztitles5.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles6.position;
			position.y += 10000;
			tvztitles6.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles7.position;
			position.y += 10000;
			tvztitles7.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles8.position;
			position.y += 10000;
			tvztitles8.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles9.position;
			position.y += 10000;
			tvztitles9.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles10.position;
			position.y += 10000;
			tvztitles10.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles11.position;
			position.y += 10000;
			tvztitles11.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles12.position;
			position.y += 10000;
			tvztitles12.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles13.position;
			position.y += 10000;
			tvztitles13.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles14.position;
			position.y += 10000;
			tvztitles14.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles15.position;
			position.y += 10000;
			tvztitles15.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles16.position;
			position.y += 10000;
			tvztitles16.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles17.position;
			position.y += 10000;
			tvztitles17.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = tvztitles18.position;
			position.y += 10000;
			tvztitles18.position = position;
			yield return new WaitForSeconds(TitlesTime);
			IstVZtitlesOn = 3;
		}
		// Same scroll as the second credits, on TitlesRoot. It then starts the second credits by
		// setting IstVZtitlesOn to 2 and parks TitlesRoot again.
		if (IsVZtitlesOn == 3)
		{
			IsVZtitlesOn = 4;
			for (TitleBlockIndex = 10; TitleBlockIndex >= 0; TitleBlockIndex--)
			{
				for (TitleIndex = 0; TitleIndex < TitleCount; TitleIndex++)
				{
					position = TitlesRoot.position;
					position.y += TitleStep;
					TitlesRoot.position = position;
					yield return new WaitForSeconds(0.033333335f);
				}
				if (TitleBlockIndex > 5)
				{
					position = TitlesRoot.position;
					position.y -= TitleStep * TitleCount;
					TitlesRoot.position = position;
				}
			}
			IstVZtitlesOn = 2;
			position = TitlesRoot.position;
			position.y -= 10000;
			TitlesRoot.position = position;
		}
		if (IsVZtitlesOn == 2)
		{
			IsVZtitlesOn = 1;
			// Waits about 23.3 s before revealing the first credits one object at a time.
			yield return new WaitForSeconds(23.333334f);
			position = TitlesRoot.position;
			position.y += 10000;
			TitlesRoot.position = position;
			position = vztitles1.position;
			position.y += 10000;
			vztitles1.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles2.position;
			position.y += 10000;
			vztitles2.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles3.position;
			position.y += 10000;
			vztitles3.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles4.position;
			position.y += 10000;
			vztitles4.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles5.position;
			position.y += 10000;
			vztitles5.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles6.position;
			position.y += 10000;
			vztitles6.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles7.position;
			position.y += 10000;
			vztitles7.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles8.position;
			position.y += 10000;
			vztitles8.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles9.position;
			position.y += 10000;
			vztitles9.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles10.position;
			position.y += 10000;
			vztitles10.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles11.position;
			position.y += 10000;
			vztitles11.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles12.position;
			position.y += 10000;
			vztitles12.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles13.position;
			position.y += 10000;
			vztitles13.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles14.position;
			position.y += 10000;
			vztitles14.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles15.position;
			position.y += 10000;
			vztitles15.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles16.position;
			position.y += 10000;
			vztitles16.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles17.position;
			position.y += 10000;
			vztitles17.position = position;
			yield return new WaitForSeconds(TitlesTime);
			position = vztitles18.position;
			position.y += 10000;
			vztitles18.position = position;
			yield return new WaitForSeconds(TitlesTime);
			IsVZtitlesOn = 3;
		}
		// While IsBathRoom is 2 this repeats: 5.5 s idle, 4.5 s of emission, then a 3.3 s pause,
		// about 13.3 s per cycle.
		if (IsBathRoom == 2)
		{
			IsBathRoom = 1;
			yield return new WaitForSeconds(5.5f);
			BathCupEmitter.emit = true;
			yield return new WaitForSeconds(4.5f);
			BathCupEmitter.emit = false;
			yield return new WaitForSeconds(3.3333333f);
			IsBathRoom = 2;
		}
		if (IsJudgeDown == 2 && IsBathRoom == 0)
		{
			IsJudgeDown = 1;
			// Zeroing this restarts the PicThree move in a later run. That run finishes it in one
			// frame, since IsJudgeDown is now nonzero.
			IsPicThreeStarted = 0;
			yield return new WaitForSeconds(14);
			RobotNearAnime.Stop();
			RobotFarAnime.Stop();
			yield return new WaitForSeconds(3);
			IsPicFiveStarted = 0;
			if (EXPLS)
			{
				EXPLS.Play();
			}
			yield return new WaitForSeconds(5);
			SpinCount = 3;
			// Rocks JTurn about x by +12°, −24° and +24°, then −24° while it sinks 12 units, then
			// sinks 24 more. That is 57 steps at 1/30 s, about 1.9 s, ending 12° back and 36 units
			// lower.
			for (SpinIndex = 0; SpinIndex < SpinCount; SpinIndex++)
			{
				JTurn.Rotate(4, 0, 0);
				yield return new WaitForSeconds(0.033333335f);
			}
			SpinCount = 6;
			for (SpinIndex = 0; SpinIndex < SpinCount; SpinIndex++)
			{
				JTurn.Rotate(-4, 0, 0);
				yield return new WaitForSeconds(0.033333335f);
			}
			SpinCount = 12;
			for (SpinIndex = 0; SpinIndex < SpinCount; SpinIndex++)
			{
				JTurn.Rotate(2, 0, 0);
				yield return new WaitForSeconds(0.033333335f);
			}
			SpinCount = 12;
			for (SpinIndex = 0; SpinIndex < SpinCount; SpinIndex++)
			{
				JTurn.Rotate(-2, 0, 0);
				position = JTurn.position;
				position.y -= 1;
				JTurn.position = position;
				yield return new WaitForSeconds(0.033333335f);
			}
			SpinCount = 12;
			for (SpinIndex = 0; SpinIndex < SpinCount; SpinIndex++)
			{
				position = JTurn.position;
				position.y -= 1;
				JTurn.position = position;
				yield return new WaitForSeconds(0.033333335f);
			}
			SpinCount = 12;
			for (SpinIndex = 0; SpinIndex < SpinCount; SpinIndex++)
			{
				position = JTurn.position;
				position.y -= 1;
				JTurn.position = position;
				yield return new WaitForSeconds(0.033333335f);
			}
			// audio is the AudioSource on this same GameObject; it plays only when one is present.
			if (audio)
			{
				audio.Play();
			}
			yield return new WaitForSeconds(4);
			camjudgedown.Play();
			yield return new WaitForSeconds(6);
			IsJudgeDown = 3;
		}
		// radiot, radiot2 and radiot4 rise by dradio (0.45) while radiot1 and radiot3 drop by it,
		// and after 0.1 s they all reverse. Clearing the code after 0.2 s lets the next run shake
		// them again.
		if (IsVintVersion == 1 && IsRadioShakerStarted == 0)
		{
			IsRadioShakerStarted = 1;
			position = radiot.position;
			position.y += dradio;
			radiot.position = position;
			position = radiot1.position;
			position.y -= dradio;
			radiot1.position = position;
			position = radiot2.position;
			position.y += dradio;
			radiot2.position = position;
			position = radiot3.position;
			position.y -= dradio;
			radiot3.position = position;
			position = radiot4.position;
			position.y += dradio;
			radiot4.position = position;
			yield return new WaitForSeconds(0.1f);
			position = radiot.position;
			position.y -= dradio;
			radiot.position = position;
			position = radiot1.position;
			position.y += dradio;
			radiot1.position = position;
			position = radiot2.position;
			position.y -= dradio;
			radiot2.position = position;
			position = radiot3.position;
			position.y += dradio;
			radiot3.position = position;
			position = radiot4.position;
			position.y -= dradio;
			radiot4.position = position;
			yield return new WaitForSeconds(0.1f);
			IsRadioShakerStarted = 0;
		}
		// Hides l6eyenr and restarts the pipe and PicTwo moves. Since the code is now 1, those
		// moves run in one frame.
		if (IsVintVersion == 2)
		{
			IsVintVersion = 1;
			position = l6eyenr.position;
			position.y -= 10000;
			l6eyenr.position = position;
			IsPicOneStarted = 0;
			IsPic2Started = 0;
			// The radio and bazooka part runs only while IsJudgeDown is 0; otherwise IsVintVersion
			// stays 1, and the spin and shake continue.
			if (IsJudgeDown == 0)
			{
				// Each radio is raised from where Start parked it and its animation is started, 2
				// s apart.
				yield return new WaitForSeconds(2);
				radio.Play();
				position = radiot.position;
				position.y += 10000;
				radiot.position = position;
				yield return new WaitForSeconds(2);
				radio1.Play();
				position = radiot1.position;
				position.y += 10000;
				radiot1.position = position;
				yield return new WaitForSeconds(2);
				radio2.Play();
				position = radiot2.position;
				position.y += 10000;
				radiot2.position = position;
				yield return new WaitForSeconds(2);
				radio3.Play();
				position = radiot3.position;
				position.y += 10000;
				radiot3.position = position;
				yield return new WaitForSeconds(2);
				radio4.Play();
				position = radiot4.position;
				position.y += 10000;
				radiot4.position = position;
				yield return new WaitForSeconds(2);
				if (audio)
				{
					audio.Play();
				}
				// The explosion emits for 8 s and also restarts the PicThree move.
				Radioexpl.emit = true;
				IsPicThreeStarted = 0;
				yield return new WaitForSeconds(8);
				Radioexpl.emit = false;
				yield return new WaitForSeconds(1);
				position = l6eyenr.position;
				position.y += 10000;
				l6eyenr.position = position;
				// Swaps the objects back: l6eyenr returns and l6vintnr is parked before the
				// bazooka animation plays.
				position = l6vintnr.position;
				position.y -= 10000;
				l6vintnr.position = position;
				bazooka.Play();
				yield return new WaitForSeconds(15);
				if (BAZSND)
				{
					BAZSND.Play();
				}
				yield return new WaitForSeconds(3);
				if (BAZSND)
				{
					BAZSND.Stop();
				}
				LastPicEmitter.emit = true;
				if (audio)
				{
					audio.Play();
				}
				yield return new WaitForSeconds(1);
				IsPicFiveStarted = 0;
				yield return new WaitForSeconds(4);
				LastPicEmitter.emit = false;
				yield return new WaitForSeconds(2);
				IsVintVersion = 3;
			}
		}
		// While IsVintVersion is 1, each pass spins vint 47° about x, so with a 1/30 s wait it
		// turns about 1410° per second.
		if (IsInSmallLoopFair == 0)
		{
			IsInSmallLoopFair = 1;
			if (IsVintVersion == 1)
			{
				vint.Rotate(47, 0, 0);
			}
			yield return new WaitForSeconds(0.033333335f);
			IsInSmallLoopFair = 0;
		}
		// Restarts the pipe and PicTwo moves, which now snap at once because the code is 1. After
		// 9 s it plays the hit sound and restarts the PipeTwo move, then dims the room for 4 s.
		if (IsRoboballPos2 == 2)
		{
			IsRoboballPos2 = 1;
			IsPicOneStarted = 0;
			IsPic2Started = 0;
			yield return new WaitForSeconds(9);
			if (BALLHITAU)
			{
				BALLHITAU.Play();
			}
			IsPicTwoStarted = 0;
			yield return new WaitForSeconds(4);
			RoomLight.intensity = 0.2f;
			yield return new WaitForSeconds(2);
			yield return new WaitForSeconds(2);
			RoomLight.intensity = 1.313f;
			yield return new WaitForSeconds(1);
			IsRoboballPos2 = 3;
		}
		// Turns on the cable particles after 2 s. The emitter is not turned off in this block.
		if (IsCable1 == 2)
		{
			IsCable1 = 1;
			yield return new WaitForSeconds(2);
			if (Cable1Audio)
			{
				Cable1Audio.Play();
			}
			PScable1.emit = true;
			if (audio)
			{
				audio.Play();
			}
			if (IsCable2 == 0)
			{
				yield return new WaitForSeconds(4);
			}
			else
			{
				yield return new WaitForSeconds(3);
			}
			IsCable1 = 3;
		}
		// Repeats only while IsBathRoom is 0. The lights hold 2.76 for about 23.3 s, then 1 for 7
		// s, and the code returns to 0, about 32.3 s per cycle including the first 2 s. With
		// IsBathRoom nonzero the code stays 1 and the block runs once.
		if (RobotsStarted == 0)
		{
			RobotsStarted = 1;
			yield return new WaitForSeconds(2);
			RobotNearAnime.Play();
			RobotFarAnime.Play();
			// Setting "idle" to play once and starting it by name replaces the default clip that
			// Play just started.
			if (ActivatedNr != 0)
			{
				RobotNearAnime["idle"].wrapMode = WrapMode.Once;
			}
			if (ActivatedNr != 0)
			{
				RobotNearAnime.Play("idle");
			}
			if (ActivatedFr != 0)
			{
				RobotFarAnime["idle"].wrapMode = WrapMode.Once;
			}
			if (ActivatedFr != 0)
			{
				RobotFarAnime.Play("idle");
			}
			if (IsBathRoom == 0)
			{
				Robot1Light1.intensity = 2.76f;
				Robot1Light2.intensity = 2.76f;
				Robot2Light1.intensity = 2.76f;
				Robot2Light2.intensity = 2.76f;
				yield return new WaitForSeconds(23.333334f);
				Robot1Light1.intensity = 1;
				Robot1Light2.intensity = 1;
				Robot2Light1.intensity = 1;
				Robot2Light2.intensity = 1;
				yield return new WaitForSeconds(7);
				RobotsStarted = 0;
			}
		}
		// The three legs chain in one run: each leg sets the next cycle value and clears
		// ElevatorEngaged before the next leg's check, with no yield in between.
		if (ElevatorCycle == 1 && ElevatorEngaged == 0)
		{
			ElevatorEngaged = 1;
			// Measures from the player's current position, so each leg starts where the previous
			// one stopped.
			if (ElevatorCycle1Inited == 0)
			{
				ElevatorCycle1Inited = 1;
				ElevatorOffsetX = Plyr.position.x - ElevatorStopOne.position.x;
				elply = Plyr.position.y - ElevatorStopOne.position.y;
				ElevatorOffsetZ = Plyr.position.z - ElevatorStopOne.position.z;
				length1 = Mathf.Sqrt(ElevatorOffsetX * ElevatorOffsetX + elply * elply + ElevatorOffsetZ * ElevatorOffsetZ);
				length1 = length1 * length1mul;
			}
			// Steps run from 0 while ElevatorStep < length1 + 1. For a 5-unit leg, length1 is
			// 10.5, so steps go from 0 to 11. Step 0 puts the player at the start, and step 11
			// uses (10.5 − 11) / 10.5 ≈ −0.05, slightly past the stop.
			for (ElevatorStep = 0; ElevatorStep < length1 + 1; ElevatorStep++)
			{
				position = Plyr.position;
				// Linear interpolation from the start offset down to the stop, as the remaining
				// fraction (length1 − step) / length1 falls.
				position.x = ElevatorStopOne.position.x + ElevatorOffsetX * (length1 - ElevatorStep) / length1;
				Plyr.position = position;
				position = Plyr.position;
				position.y = ElevatorStopOne.position.y + elply * (length1 - ElevatorStep) / length1;
				Plyr.position = position;
				position = Plyr.position;
				position.z = ElevatorStopOne.position.z + ElevatorOffsetZ * (length1 - ElevatorStep) / length1;
				Plyr.position = position;
				yield return new WaitForSeconds(0.0333333f);
			}
			// Snaps exactly onto the stop, which removes the overshoot of the last step.
			position = Plyr.position;
			position.x = ElevatorStopOne.position.x;
			Plyr.position = position;
			position = Plyr.position;
			position.y = ElevatorStopOne.position.y;
			Plyr.position = position;
			position = Plyr.position;
			position.z = ElevatorStopOne.position.z;
			Plyr.position = position;
			yield return new WaitForSeconds(0.0333333f);
			ElevatorCycle = 2;
			ElevatorEngaged = 0;
			ElevatorCycle1Inited = 0;
		}
		if (ElevatorCycle == 2 && ElevatorEngaged == 0)
		{
			ElevatorEngaged = 1;
			if (ElevatorCycle1Inited == 0)
			{
				ElevatorCycle1Inited = 1;
				ElevatorOffsetX = Plyr.position.x - ElevatorStopTwo.position.x;
				elply = Plyr.position.y - ElevatorStopTwo.position.y;
				ElevatorOffsetZ = Plyr.position.z - ElevatorStopTwo.position.z;
				length1 = Mathf.Sqrt(ElevatorOffsetX * ElevatorOffsetX + elply * elply + ElevatorOffsetZ * ElevatorOffsetZ);
				length1 = length1 * length1mul;
			}
			for (ElevatorStep = 0; ElevatorStep < length1 + 1; ElevatorStep++)
			{
				position = Plyr.position;
				position.x = ElevatorStopTwo.position.x + ElevatorOffsetX * (length1 - ElevatorStep) / length1;
				Plyr.position = position;
				position = Plyr.position;
				position.y = ElevatorStopTwo.position.y + elply * (length1 - ElevatorStep) / length1;
				Plyr.position = position;
				position = Plyr.position;
				position.z = ElevatorStopTwo.position.z + ElevatorOffsetZ * (length1 - ElevatorStep) / length1;
				Plyr.position = position;
				// Same interpolation as leg one, but with the shorter SpecMulCy2-scaled wait.
				yield return new WaitForSeconds(SpecMulCy2 * 0.0333333f);
			}
			position = Plyr.position;
			position.x = ElevatorStopTwo.position.x;
			Plyr.position = position;
			position = Plyr.position;
			position.y = ElevatorStopTwo.position.y;
			Plyr.position = position;
			position = Plyr.position;
			position.z = ElevatorStopTwo.position.z;
			Plyr.position = position;
			yield return new WaitForSeconds(SpecMulCy2 * 0.0333333f);
			ElevatorCycle = 3;
			ElevatorEngaged = 0;
			ElevatorCycle1Inited = 0;
		}
		if (ElevatorCycle == 3 && ElevatorEngaged == 0)
		{
			ElevatorEngaged = 1;
			if (ElevatorCycle1Inited == 0)
			{
				ElevatorCycle1Inited = 1;
				ElevatorOffsetX = Plyr.position.x - ElevatorStopThree.position.x;
				elply = Plyr.position.y - ElevatorStopThree.position.y;
				ElevatorOffsetZ = Plyr.position.z - ElevatorStopThree.position.z;
				length1 = Mathf.Sqrt(ElevatorOffsetX * ElevatorOffsetX + elply * elply + ElevatorOffsetZ * ElevatorOffsetZ);
				length1 = length1 * length1mul;
			}
			for (ElevatorStep = 0; ElevatorStep < length1 + 1; ElevatorStep++)
			{
				position = Plyr.position;
				position.x = ElevatorStopThree.position.x + ElevatorOffsetX * (length1 - ElevatorStep) / length1;
				Plyr.position = position;
				position = Plyr.position;
				position.y = ElevatorStopThree.position.y + elply * (length1 - ElevatorStep) / length1;
				Plyr.position = position;
				position = Plyr.position;
				position.z = ElevatorStopThree.position.z + ElevatorOffsetZ * (length1 - ElevatorStep) / length1;
				Plyr.position = position;
				yield return new WaitForSeconds(0.0333333f);
			}
			position = Plyr.position;
			position.x = ElevatorStopThree.position.x;
			Plyr.position = position;
			position = Plyr.position;
			position.y = ElevatorStopThree.position.y;
			Plyr.position = position;
			position = Plyr.position;
			position.z = ElevatorStopThree.position.z;
			Plyr.position = position;
			yield return new WaitForSeconds(0.0333333f);
			ElevatorCycle = 0;
			ElevatorEngaged = 0;
			ElevatorCycle1Inited = 0;
			// Ending the third leg while a picture is bound restarts the PicTwo move and sets
			// IsPictureBinded to 2, which stops the follow block below.
			if (IsPictureBinded == 1)
			{
				IsPic2Started = 0;
				IsPictureBinded = 2;
			}
		}
		// Runs without yielding, so it moves the picture on every run. The first run seeds the
		// last position, so its offset is zero.
		if (IsPictureBinded == 1)
		{
			if (IsPictureBindedInited == 0)
			{
				IsPictureBindedInited = 1;
				BindOffsetX = Plyr.position.x;
				BindOffsetY = Plyr.position.y;
				BindOffsetZ = Plyr.position.z;
			}
			// For example, a player moving from (1,0,0) to (1.5,0,0) gives an offset of (0.5,0,0),
			// and PicBinded shifts by the same 0.5.
			BindOffsetX = Plyr.position.x - BindOffsetX;
			BindOffsetY = Plyr.position.y - BindOffsetY;
			BindOffsetZ = Plyr.position.z - BindOffsetZ;
			// A sum of absolute deltas above 0.01 counts as movement and triggers the sound.
			if (Mathf.Abs(BindOffsetX) + Mathf.Abs(BindOffsetY) + Mathf.Abs(BindOffsetZ) > 0.01f && BindedSound)
			{
				BindedSound.Play();
			}
			position = PicBinded.position;
			position.x += BindOffsetX;
			PicBinded.position = position;
			position = PicBinded.position;
			position.y += BindOffsetY;
			PicBinded.position = position;
			position = PicBinded.position;
			position.z += BindOffsetZ;
			PicBinded.position = position;
			// Stores the current position for the next run's delta.
			BindOffsetX = Plyr.position.x;
			BindOffsetY = Plyr.position.y;
			BindOffsetZ = Plyr.position.z;
		}
		if (IsPicOneStarted == 0)
		{
			// 3 marks the pipe as busy during the pipe-in animation, so the level-complete check,
			// which needs 1, cannot pass yet.
			IsPicOneStarted = 3;
			// The pipe-in animation, valve and emitter are skipped when the ball or radio sequence
			// is running.
			if (IsRoboballPos2 != 1 && IsVintVersion != 1)
			{
				PipeAnime.CrossFade("pipein", 0.1f);
				if (Valve)
				{
					Valve.Play();
				}
				PipeAnime.wrapMode = WrapMode.Once;
				yield return new WaitForSeconds(2);
				if (audio)
				{
					audio.Play();
				}
				PipeEmitter.emit = true;
				yield return new WaitForSeconds(1);
				if (Valve)
				{
					Valve.Stop();
				}
			}
			IsPicOneStarted = 1;
			for (iOne = 0; iOne < TransformationN; iOne++)
			{
				// Skipping the wait makes all 30 steps run in a single frame, so the pipe jumps
				// straight to its target.
				if (IsRoboballPos2 != 1 && IsVintVersion != 1)
				{
					yield return new WaitForSeconds(0.03333333f);
				}
				// Each step moves about i/N of the remaining gap; the 1.000001 factor trims it
				// slightly. With N = 30 and a 30-unit gap, step 0 moves 0, step 1 moves 1 (29
				// left), and step 2 moves about 1.93 (about 27.07 left). The gap shrinks by (1 −
				// i/N) each step, so after step 29 only a tiny fraction remains.
				MoveDeltaX = (PipeOriginTarget.position.x - PipeOrigin.position.x) * (1 + (iOne - TransformationN) * 1.000001f / TransformationN);
				MoveDeltaY = (PipeOriginTarget.position.y - PipeOrigin.position.y) * (1 + (iOne - TransformationN) * 1.000001f / TransformationN);
				MoveDeltaZ = (PipeOriginTarget.position.z - PipeOrigin.position.z) * (1 + (iOne - TransformationN) * 1.000001f / TransformationN);
				position = PipeOrigin.position;
				position.x += MoveDeltaX;
				PipeOrigin.position = position;
				position = PipeOrigin.position;
				position.y += MoveDeltaY;
				PipeOrigin.position = position;
				position = PipeOrigin.position;
				position.z += MoveDeltaZ;
				PipeOrigin.position = position;
				if (iOne < TransformationN)
				{
					PipeOrigin.Rotate(0, 0, dRotOne / TransformationN);
				}
			}
			// Unless the ball sequence is running, the pipe-out animation plays 5 s after the
			// move, then sound and emission stop.
			if (IsRoboballPos2 != 1)
			{
				yield return new WaitForSeconds(5);
				if (Valve)
				{
					Valve.Play();
				}
				PipeAnime.CrossFade("pipeout", 0.1f);
				PipeAnime.wrapMode = WrapMode.Once;
				yield return new WaitForSeconds(6);
				if (Valve)
				{
					Valve.Stop();
				}
				if (audio)
				{
					audio.Stop();
				}
				PipeEmitter.emit = false;
			}
		}
		// Same stepped move and turn as the pipe, applied to PicTwo with dRot2.
		if (IsPic2Started == 0)
		{
			IsPic2Started = 1;
			for (PipeStepTwo = 0; PipeStepTwo < TransformationN; PipeStepTwo++)
			{
				if (IsRoboballPos2 != 1 && IsVintVersion != 1)
				{
					yield return new WaitForSeconds(0.03333333f);
				}
				MoveDeltaX = (PicTwoTarget.position.x - PicTwo.position.x) * (1 + (PipeStepTwo - TransformationN) * 1.000001f / TransformationN);
				MoveDeltaY = (PicTwoTarget.position.y - PicTwo.position.y) * (1 + (PipeStepTwo - TransformationN) * 1.000001f / TransformationN);
				MoveDeltaZ = (PicTwoTarget.position.z - PicTwo.position.z) * (1 + (PipeStepTwo - TransformationN) * 1.000001f / TransformationN);
				position = PicTwo.position;
				position.x += MoveDeltaX;
				PicTwo.position = position;
				position = PicTwo.position;
				position.y += MoveDeltaY;
				PicTwo.position = position;
				position = PicTwo.position;
				position.z += MoveDeltaZ;
				PicTwo.position = position;
				if (PipeStepTwo < TransformationN)
				{
					PicTwo.Rotate(0, 0, dRot2 / TransformationN);
				}
			}
		}
		// PipeTwo move; it always waits 1/30 s before each step.
		if (IsPicTwoStarted == 0)
		{
			IsPicTwoStarted = 1;
			for (iTwo = 0; iTwo < TransformationN; iTwo++)
			{
				yield return new WaitForSeconds(0.03333333f);
				MoveDeltaX = (PipeTwoTarget.position.x - PipeTwo.position.x) * (1 + (iTwo - TransformationN) * 1.000001f / TransformationN);
				MoveDeltaY = (PipeTwoTarget.position.y - PipeTwo.position.y) * (1 + (iTwo - TransformationN) * 1.000001f / TransformationN);
				MoveDeltaZ = (PipeTwoTarget.position.z - PipeTwo.position.z) * (1 + (iTwo - TransformationN) * 1.000001f / TransformationN);
				position = PipeTwo.position;
				position.x += MoveDeltaX;
				PipeTwo.position = position;
				position = PipeTwo.position;
				position.y += MoveDeltaY;
				PipeTwo.position = position;
				position = PipeTwo.position;
				position.z += MoveDeltaZ;
				PipeTwo.position = position;
				if (iTwo < TransformationN)
				{
					PipeTwo.Rotate(0, 0, dRotTwo / TransformationN);
				}
			}
		}
		// PicThree move. It waits after each step only while IsJudgeDown is 0; otherwise it
		// finishes in one frame.
		if (IsPicThreeStarted == 0)
		{
			IsPicThreeStarted = 1;
			for (iThree = 0; iThree < TransformationN; iThree++)
			{
				MoveDeltaX = (PicThreeTarget.position.x - PicThree.position.x) * (1 + (iThree - TransformationN) * 1.000001f / TransformationN);
				MoveDeltaY = (PicThreeTarget.position.y - PicThree.position.y) * (1 + (iThree - TransformationN) * 1.000001f / TransformationN);
				MoveDeltaZ = (PicThreeTarget.position.z - PicThree.position.z) * (1 + (iThree - TransformationN) * 1.000001f / TransformationN);
				position = PicThree.position;
				position.x += MoveDeltaX;
				PicThree.position = position;
				position = PicThree.position;
				position.y += MoveDeltaY;
				PicThree.position = position;
				position = PicThree.position;
				position.z += MoveDeltaZ;
				PicThree.position = position;
				if (iThree < TransformationN)
				{
					PicThree.Rotate(0, 0, dRotThree / TransformationN);
				}
				if (IsJudgeDown == 0)
				{
					yield return new WaitForSeconds(0.03333333f);
				}
			}
		}
		// PicFive move; it always waits after each step. It is restarted by zeroing the code, and
		// the judge and bazooka sequences do so.
		if (IsPicFiveStarted == 0)
		{
			IsPicFiveStarted = 1;
			for (iFive = 0; iFive < TransformationN; iFive++)
			{
				MoveDeltaX = (PicFiveTarget.position.x - PicFive.position.x) * (1 + (iFive - TransformationN) * 1.000001f / TransformationN);
				MoveDeltaY = (PicFiveTarget.position.y - PicFive.position.y) * (1 + (iFive - TransformationN) * 1.000001f / TransformationN);
				MoveDeltaZ = (PicFiveTarget.position.z - PicFive.position.z) * (1 + (iFive - TransformationN) * 1.000001f / TransformationN);
				position = PicFive.position;
				position.x += MoveDeltaX;
				PicFive.position = position;
				position = PicFive.position;
				position.y += MoveDeltaY;
				PicFive.position = position;
				position = PicFive.position;
				position.z += MoveDeltaZ;
				PicFive.position = position;
				if (iFive < TransformationN)
				{
					PicFive.Rotate(0, 0, dRotFive / TransformationN);
				}
				yield return new WaitForSeconds(0.03333333f);
			}
		}
		// When the PicFive move has started, this adds one more step using the shared iFive. Once
		// the loop has ended iFive equals N, so the fraction is 1 + 0 = 1: PicFive jumps onto
		// PicFiveTarget and is not turned, and it stays pinned to the target every 1/30 s. While
		// the loop is still running in another run, this adds an extra step at the current
		// fraction.
		if (SmallLoopStarted == 0)
		{
			SmallLoopStarted = 1;
			if (IsPicFiveStarted == 1)
			{
				MoveDeltaX = (PicFiveTarget.position.x - PicFive.position.x) * (1 + (iFive - TransformationN) * 1.000001f / TransformationN);
				MoveDeltaY = (PicFiveTarget.position.y - PicFive.position.y) * (1 + (iFive - TransformationN) * 1.000001f / TransformationN);
				MoveDeltaZ = (PicFiveTarget.position.z - PicFive.position.z) * (1 + (iFive - TransformationN) * 1.000001f / TransformationN);
				position = PicFive.position;
				position.x += MoveDeltaX;
				PicFive.position = position;
				position = PicFive.position;
				position.y += MoveDeltaY;
				PicFive.position = position;
				position = PicFive.position;
				position.z += MoveDeltaZ;
				PicFive.position = position;
				if (iFive < TransformationN)
				{
					PicFive.Rotate(0, 0, dRotFive / TransformationN);
				}
				yield return new WaitForSeconds(0.03333333f);
			}
			SmallLoopStarted = 0;
		}
		// After a 3 s wait, six swaps 0.99 s apart each raise one of HShadow1/HShadow2 by 10000
		// and lower the other. After an even number of swaps the pair is back where Start left it,
		// with HShadow2 parked. Clearing the code lets the next run repeat, about 8.9 s per cycle.
		if (IsHShadowEngaged == 0 && IsBathRoom == 0)
		{
			IsHShadowEngaged = 1;
			yield return new WaitForSeconds(3);
			position = HShadow2.position;
			position.y += 10000;
			HShadow2.position = position;
			position = HShadow1.position;
			position.y -= 10000;
			HShadow1.position = position;
			// The inner pair swaps along with the outer pair only while IsJudgeDown is nonzero,
			// the same condition under which Start parks HShadow2i.
			if (IsJudgeDown != 0)
			{
				position = HShadow2i.position;
				position.y += 10000;
				HShadow2i.position = position;
				position = HShadow1i.position;
				position.y -= 10000;
				HShadow1i.position = position;
			}
			yield return new WaitForSeconds(HShadowInterval);
			position = HShadow2.position;
			position.y -= 10000;
			HShadow2.position = position;
			position = HShadow1.position;
			position.y += 10000;
			HShadow1.position = position;
			if (IsJudgeDown != 0)
			{
				position = HShadow2i.position;
				position.y -= 10000;
				HShadow2i.position = position;
				position = HShadow1i.position;
				position.y += 10000;
				HShadow1i.position = position;
			}
			yield return new WaitForSeconds(HShadowInterval);
			position = HShadow2.position;
			position.y += 10000;
			HShadow2.position = position;
			position = HShadow1.position;
			position.y -= 10000;
			HShadow1.position = position;
			if (IsJudgeDown != 0)
			{
				position = HShadow2i.position;
				position.y += 10000;
				HShadow2i.position = position;
				position = HShadow1i.position;
				position.y -= 10000;
				HShadow1i.position = position;
			}
			yield return new WaitForSeconds(HShadowInterval);
			position = HShadow2.position;
			position.y -= 10000;
			HShadow2.position = position;
			position = HShadow1.position;
			position.y += 10000;
			HShadow1.position = position;
			if (IsJudgeDown != 0)
			{
				position = HShadow2i.position;
				position.y -= 10000;
				HShadow2i.position = position;
				position = HShadow1i.position;
				position.y += 10000;
				HShadow1i.position = position;
			}
			yield return new WaitForSeconds(HShadowInterval);
			position = HShadow2.position;
			position.y += 10000;
			HShadow2.position = position;
			position = HShadow1.position;
			position.y -= 10000;
			HShadow1.position = position;
			if (IsJudgeDown != 0)
			{
				position = HShadow2i.position;
				position.y += 10000;
				HShadow2i.position = position;
				position = HShadow1i.position;
				position.y -= 10000;
				HShadow1i.position = position;
			}
			yield return new WaitForSeconds(HShadowInterval);
			position = HShadow2.position;
			position.y -= 10000;
			HShadow2.position = position;
			position = HShadow1.position;
			position.y += 10000;
			HShadow1.position = position;
			if (IsJudgeDown != 0)
			{
				position = HShadow2i.position;
				position.y -= 10000;
				HShadow2i.position = position;
				position = HShadow1i.position;
				position.y += 10000;
				HShadow1i.position = position;
			}
			yield return new WaitForSeconds(HShadowInterval);
			IsHShadowEngaged = 0;
		}
	}

	/// <summary>
	/// Runs once before the trigger blocks. It parks objects 10000 below, so the trigger blocks'
	/// +10000 moves show them in their placed positions.
	/// </summary>
	public void Start()
	{
		Vector3 position;
		// Title and end-card objects are parked only when IsBathRoom is nonzero; otherwise they
		// stay visible.
		if (IsBathRoom != 0)
		{
			position = there1.position;
			position.y -= 10000;
			there1.position = position;
			position = there2.position;
			position.y -= 10000;
			there2.position = position;
			position = after1.position;
			position.y -= 10000;
			after1.position = position;
			position = after2.position;
			position.y -= 10000;
			after2.position = position;
			position = last4_1.position;
			position.y -= 10000;
			last4_1.position = position;
			position = last4_2.position;
			position.y -= 10000;
			last4_2.position = position;
			position = last4_3.position;
			position.y -= 10000;
			last4_3.position = position;
			position = last4_4.position;
			position.y -= 10000;
			last4_4.position = position;
			position = TitlesRoot.position;
			position.y -= 10000;
			TitlesRoot.position = position;
			position = vztitles1.position;
			position.y -= 10000;
			vztitles1.position = position;
			position = vztitles2.position;
			position.y -= 10000;
			vztitles2.position = position;
			position = vztitles3.position;
			position.y -= 10000;
			vztitles3.position = position;
			position = vztitles4.position;
			position.y -= 10000;
			vztitles4.position = position;
			position = vztitles5.position;
			position.y -= 10000;
			vztitles5.position = position;
			position = vztitles6.position;
			position.y -= 10000;
			vztitles6.position = position;
			position = vztitles7.position;
			position.y -= 10000;
			vztitles7.position = position;
			position = vztitles8.position;
			position.y -= 10000;
			vztitles8.position = position;
			position = vztitles9.position;
			position.y -= 10000;
			vztitles9.position = position;
			position = vztitles10.position;
			position.y -= 10000;
			vztitles10.position = position;
			position = vztitles11.position;
			position.y -= 10000;
			vztitles11.position = position;
			position = vztitles12.position;
			position.y -= 10000;
			vztitles12.position = position;
			position = vztitles13.position;
			position.y -= 10000;
			vztitles13.position = position;
			position = vztitles14.position;
			position.y -= 10000;
			vztitles14.position = position;
			position = vztitles15.position;
			position.y -= 10000;
			vztitles15.position = position;
			position = vztitles16.position;
			position.y -= 10000;
			vztitles16.position = position;
			position = vztitles17.position;
			position.y -= 10000;
			vztitles17.position = position;
			position = vztitles18.position;
			position.y -= 10000;
			vztitles18.position = position;
			position = TitleTargetsRoot.position;
			position.y -= 10000;
			TitleTargetsRoot.position = position;
			position = tvztitles1.position;
			position.y -= 10000;
			tvztitles1.position = position;
			position = tvztitles2.position;
			position.y -= 10000;
			tvztitles2.position = position;
			position = tvztitles3.position;
			position.y -= 10000;
			tvztitles3.position = position;
			position = tvztitles4.position;
			position.y -= 10000;
			tvztitles4.position = position;
			position = tvztitles5.position;
			position.y -= 10000;
			tvztitles5.position = position;
			position = tvztitles6.position;
			position.y -= 10000;
			tvztitles6.position = position;
			position = tvztitles7.position;
			position.y -= 10000;
			tvztitles7.position = position;
			position = tvztitles8.position;
			position.y -= 10000;
			tvztitles8.position = position;
			position = tvztitles9.position;
			position.y -= 10000;
			tvztitles9.position = position;
			position = tvztitles10.position;
			position.y -= 10000;
			tvztitles10.position = position;
			position = tvztitles11.position;
			position.y -= 10000;
			tvztitles11.position = position;
			position = tvztitles12.position;
			position.y -= 10000;
			tvztitles12.position = position;
			position = tvztitles13.position;
			position.y -= 10000;
			tvztitles13.position = position;
			position = tvztitles14.position;
			position.y -= 10000;
			tvztitles14.position = position;
			position = tvztitles15.position;
			position.y -= 10000;
			tvztitles15.position = position;
			position = tvztitles16.position;
			position.y -= 10000;
			tvztitles16.position = position;
			position = tvztitles17.position;
			position.y -= 10000;
			tvztitles17.position = position;
			position = tvztitles18.position;
			position.y -= 10000;
			tvztitles18.position = position;
		}
		// The radios are parked only when the radio sequence can run its reveal, which needs
		// IsJudgeDown to be 0.
		if (IsVintVersion != 0 && IsJudgeDown == 0)
		{
			position = radiot.position;
			position.y -= 10000;
			radiot.position = position;
			position = radiot1.position;
			position.y -= 10000;
			radiot1.position = position;
			position = radiot2.position;
			position.y -= 10000;
			radiot2.position = position;
			position = radiot3.position;
			position.y -= 10000;
			radiot3.position = position;
			position = radiot4.position;
			position.y -= 10000;
			radiot4.position = position;
		}
		// Parks HShadow2 so the flicker starts with HShadow1 shown.
		position = HShadow2.position;
		position.y -= 10000;
		HShadow2.position = position;
		if (IsJudgeDown != 0 && IsBathRoom == 0)
		{
			position = HShadow2i.position;
			position.y -= 10000;
			HShadow2i.position = position;
		}
		// Starts the robot animations at load in the same way as the robot block, which starts
		// them again after its 2 s wait.
		RobotNearAnime.Play();
		RobotFarAnime.Play();
		if (ActivatedNr != 0)
		{
			RobotNearAnime["idle"].wrapMode = WrapMode.Once;
		}
		if (ActivatedNr != 0)
		{
			RobotNearAnime.Play("idle");
		}
		if (ActivatedFr != 0)
		{
			RobotFarAnime["idle"].wrapMode = WrapMode.Once;
		}
		if (ActivatedFr != 0)
		{
			RobotFarAnime.Play("idle");
		}
	}

	public void Main()
	{
	}
}
