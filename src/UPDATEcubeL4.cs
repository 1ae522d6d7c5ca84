/*
 * Drives a scripted scene from a trigger collider. Unity calls OnTriggerStay on each physics step
 * while something stays inside the trigger, and since the method is a coroutine, each call starts
 * a new run that can pause at its yields. NUMBER picks the role. Role 2 waits, then switches the
 * object to role 696. Role 696 flashes a light and marks a finall4 component ready. Role 1 runs
 * many looping animations, and Start records the home positions they return objects to; in role 1
 * each timed sequence has its own int flag, set to 1 on entry and back to 0 at its end, so
 * overlapping runs skip a sequence already in progress and it restarts once finished.
 */
using UnityEngine;

[System.Serializable]
public class UPDATEcubeL4 : MonoBehaviour {

	/// <summary>
	/// Role selector read by Start and OnTriggerStay. The values handled are 1, 2 and 696, and role
	/// 2 rewrites it to 696 after its delay.
	/// </summary>
	public int NUMBER = 1;

	/// <summary>
	/// Ends the landing run's third leg early. The value 1 stops it at step 82. Any other value
	/// except 8 stops it at step 65 and sets it to 8, and from then on landing runs stop after the
	/// first leg and turn.
	/// </summary>
	[System.NonSerialized]
	public int NUMBER2 = 1;

	/// <summary>
	/// When 1, sucks spins together with the rotors on each role-1 call.
	/// </summary>
	[System.NonSerialized]
	public int NUMBER3 = 1;

	/// <summary>
	/// Guard for the role-696 flash, held at 1 for the 1.5 seconds the flash and its pause take.
	/// </summary>
	[System.NonSerialized]
	public int EscapeLightPassed = 0;

	/// <summary>
	/// Set once the busy flags of the coach points sum past 3.5; CompleteCode follows 5 seconds
	/// later.
	/// </summary>
	[System.NonSerialized]
	public int PreCompleteCode = 0;

	[System.NonSerialized]
	public int CompleteCode = 0;

	public Light light1;

	public Transform sucksgreen;

	/// <summary>
	/// Height of sucksgreen saved by Start in role 2 before lowering it, restored when role 2
	/// fires.
	/// </summary>
	[System.NonSerialized]
	public float sucksgreenyold = 0.1f;

	public Transform suckerdown;

	/// <summary>
	/// At 0 the scr sequence moves coach three times per cycle; at 2 it moves coach once and then
	/// becomes 1; at 1 coach is left where it is.
	/// </summary>
	[System.NonSerialized]
	public int IsSuckerOn = 0;

	/// <summary>
	/// Set when role 2 starts its 12-second wait, so later trigger calls don't start a second one;
	/// nothing in this class clears it.
	/// </summary>
	[System.NonSerialized]
	public int SuckerDownEngage = 0;

	public ParticleEmitter EmitterRed;

	public Transform _vin1;

	public Transform _vin2;

	public Transform ball1;

	public Transform ball3;

	public Transform ball4;

	public Transform ball5;

	public Transform ball1c;

	public Transform ball3c;

	public Transform ball4c;

	public Transform ball5c;

	/// <summary>
	/// Heights above Player for each carried ball; role-1 calls assign 7, 8, 6.75 and 7 before each
	/// use, so these initial values are overwritten.
	/// </summary>
	[System.NonSerialized]
	public float deltay1 = 0.1f;

	[System.NonSerialized]
	public float deltay3 = 0.1f;

	[System.NonSerialized]
	public float deltay4 = 0.1f;

	[System.NonSerialized]
	public float deltay5 = 0.1f;

	/// <summary>
	/// Counts role-1 calls while a ball is carried; the walk/idle check runs when it reaches 50.
	/// </summary>
	[System.NonSerialized]
	public int playerCheckCounter = 0;

	[System.NonSerialized]
	public int spareCounter = 0;

	/// <summary>
	/// Step counter shared by all landing loops, kept consistent because lddone allows one landing
	/// run at a time.
	/// </summary>
	[System.NonSerialized]
	public int loopIndex = 0;

	/// <summary>
	/// Step counter for the coach waits, guarded by coachpassed.
	/// </summary>
	[System.NonSerialized]
	public int coachStepIndex = 0;

	[System.NonSerialized]
	public object Deltai = null;

	/// <summary>
	/// Last animation chosen: -1 none yet, 0 handsup, 1 handsupidle; compared so a clip is
	/// crossfaded only when the choice changes.
	/// </summary>
	[System.NonSerialized]
	public int Mode = -1;

	[System.NonSerialized]
	public int Mode3 = -1;

	public Transform Player;

	public Transform PlayerMobile;

	/// <summary>
	/// Request flag: when 1, the next role-1 call swaps Player and PlayerMobile and clears it.
	/// </summary>
	[System.NonSerialized]
	public int MobileChanged = 0;

	/// <summary>
	/// 1 means PlayerMobile is in use and Player waits at targetPoint, the state Start sets up.
	/// </summary>
	[System.NonSerialized]
	public int IsMobile = 1;

	/// <summary>
	/// Player x and z at the last walk/idle check, compared with the current position to detect
	/// movement.
	/// </summary>
	[System.NonSerialized]
	public float Playerox = 0.01f;

	[System.NonSerialized]
	public float Playeroy = 0.01f;

	[System.NonSerialized]
	public float Playeroz = 0.01f;

	[System.NonSerialized]
	public float calc = 0.01f;

	public Animation PlayerAnime;

	/// <summary>
	/// Which ball follows Player: 1, 3, 4 or 5; -1 means none. Any other value moves no ball but
	/// still runs the walk/idle check.
	/// </summary>
	[System.NonSerialized]
	public int numofcarriedball = -1;

	[System.NonSerialized]
	public int cpchange = -1;

	/// <summary>
	/// Coach point currently being visited.
	/// </summary>
	[System.NonSerialized]
	public int cpcurrent = 5;

	/// <summary>
	/// Busy flags for the five coach points. A point that is nonzero when reached is skipped, and
	/// one that turns nonzero during its visit cuts the remaining waits. The flags are also summed
	/// for the completion check.
	/// </summary>
	[System.NonSerialized]
	public int cp1busy = 0;

	[System.NonSerialized]
	public int cp2busy = 0;

	[System.NonSerialized]
	public int cp3busy = 0;

	[System.NonSerialized]
	public int cp4busy = 0;

	[System.NonSerialized]
	public int cp5busy = 0;

	public Transform coachpoint1;

	public Transform coachpoint2;

	public Transform coachpoint3;

	public Transform coachpoint4;

	public Transform coachpoint5;

	/// <summary>
	/// Reset to 5 at each coach cycle, so each visit is 25 waits of 0.2 seconds, 5 seconds in all.
	/// </summary>
	[System.NonSerialized]
	public float coachtime = 5.2f;

	[System.NonSerialized]
	public int coachpassed = 0;

	public Transform coach;

	/// <summary>
	/// Coach centre point: coach's own position from Start, then the coach point being visited; the
	/// scr sequence scales it by ±0.3% to jitter coach.
	/// </summary>
	[System.NonSerialized]
	public float coachx = 0.1f;

	[System.NonSerialized]
	public float coachy = 0.1f;

	[System.NonSerialized]
	public float coachz = 0.1f;

	public Transform scr1;

	/// <summary>
	/// Relative offsets set by the scr sequence: 1% for the scr objects and 0.3% for coach.
	/// </summary>
	[System.NonSerialized]
	public float deltax = 0.1f;

	[System.NonSerialized]
	public float deltay = 0.1f;

	[System.NonSerialized]
	public float deltaz = 0.1f;

	[System.NonSerialized]
	public float cdeltax = 0.1f;

	[System.NonSerialized]
	public float cdeltay = 0.1f;

	[System.NonSerialized]
	public float cdeltaz = 0.1f;

	/// <summary>
	/// Home localPositions of scr1, scr2 and scr3 saved by Start.
	/// </summary>
	[System.NonSerialized]
	public float scr1x = 0.1f;

	[System.NonSerialized]
	public float scr1y = 0.1f;

	[System.NonSerialized]
	public float scr1z = 0.1f;

	public Transform scr2;

	[System.NonSerialized]
	public float scr2x = 0.1f;

	[System.NonSerialized]
	public float scr2y = 0.1f;

	[System.NonSerialized]
	public float scr2z = 0.1f;

	public Transform scr3;

	[System.NonSerialized]
	public float scr3x = 0.1f;

	[System.NonSerialized]
	public float scr3y = 0.1f;

	[System.NonSerialized]
	public float scr3z = 0.1f;

	/// <summary>
	/// Guard for the scr and coach jitter cycle.
	/// </summary>
	[System.NonSerialized]
	public int scrpassed = 0;

	public Transform sucks;

	public Transform bed1p1;

	/// <summary>
	/// Home positions of the two bed1 parts saved by Start.
	/// </summary>
	[System.NonSerialized]
	public float bed1p1x = 0.1f;

	[System.NonSerialized]
	public float bed1p1y = 0.1f;

	[System.NonSerialized]
	public float bed1p1z = 0.1f;

	public Transform bed1p2;

	[System.NonSerialized]
	public float bed1p2x = 0.1f;

	[System.NonSerialized]
	public float bed1p2y = 0.1f;

	[System.NonSerialized]
	public float bed1p2z = 0.1f;

	public Animation bed1;

	/// <summary>
	/// Guard for the 28-second bed1 cycle.
	/// </summary>
	[System.NonSerialized]
	public int Bed1Passed = 0;

	public Transform depl1;

	public Transform depl2;

	public Transform depl3;

	public Transform depl4;

	/// <summary>
	/// The depl sequence sets this to 0.15 before its first wait, and the dp3 light sequence reuses
	/// it.
	/// </summary>
	[System.NonSerialized]
	public float depltime = 0.4f;

	/// <summary>
	/// Home positions of depl1 to depl4 saved by Start.
	/// </summary>
	[System.NonSerialized]
	public float dlx1 = 0.1f;

	[System.NonSerialized]
	public float dly1 = 0.1f;

	[System.NonSerialized]
	public float dlz1 = 0.1f;

	[System.NonSerialized]
	public float dlx2 = 0.1f;

	[System.NonSerialized]
	public float dly2 = 0.1f;

	[System.NonSerialized]
	public float dlz2 = 0.1f;

	[System.NonSerialized]
	public float dlx3 = 0.1f;

	[System.NonSerialized]
	public float dly3 = 0.1f;

	[System.NonSerialized]
	public float dlz3 = 0.1f;

	[System.NonSerialized]
	public float dlx4 = 0.1f;

	[System.NonSerialized]
	public float dly4 = 0.1f;

	[System.NonSerialized]
	public float dlz4 = 0.1f;

	public Animation AddMuhaA;

	public Transform helivint;

	/// <summary>
	/// Guard for the AddMuhaA animation; nothing in this class resets it, so that sequence runs
	/// once.
	/// </summary>
	[System.NonSerialized]
	public int done = 0;

	/// <summary>
	/// Guard for the landing run, which also needs ldtotallydone at 0; nothing in this class sets
	/// ldtotallydone.
	/// </summary>
	[System.NonSerialized]
	public int lddone = 0;

	[System.NonSerialized]
	public int ldtotallydone = 0;

	[System.NonSerialized]
	public int helidone = 0;

	[System.NonSerialized]
	public int depldone = 0;

	public Light helipl1;

	public Light helipl2;

	public Light dp3Light1;

	public Light dp3Light2;

	public Light dp3Light4;

	[System.NonSerialized]
	public int dp3done = 0;

	/// <summary>
	/// Landing start point. Start reads it after lowering landingTransform, so ldsy is 100 units
	/// below the placed height.
	/// </summary>
	[System.NonSerialized]
	public float ldsx = 0.1f;

	[System.NonSerialized]
	public float ldsy = 0.1f;

	[System.NonSerialized]
	public float ldsz = 0.1f;

	public Transform landingTransform;

	public Transform path1;

	public Transform path2;

	public Transform path3;

	public Transform path4;

	public Transform path5;

	public Transform path6;

	public Transform path7;

	public Transform path8;

	public Transform path9;

	[System.NonSerialized]
	public float ldtimealpha = 1.1f;

	/// <summary>
	/// Multipliers of pathStepCount giving each leg's step count; with pathStepCount 40, legs 1 to
	/// 3 take 160, 40 and 160 steps.
	/// </summary>
	[System.NonSerialized]
	public int pathRatio1 = 4;

	[System.NonSerialized]
	public int pathRatio2 = 1;

	[System.NonSerialized]
	public int pathRatio3 = 4;

	[System.NonSerialized]
	public int pathRatio4 = 1;

	[System.NonSerialized]
	public int pathRatio5 = 4;

	[System.NonSerialized]
	public int pathRatio6 = 2;

	[System.NonSerialized]
	public int pathRatio7 = 4;

	[System.NonSerialized]
	public int pathRatio8 = 4;

	/// <summary>
	/// Replaced by 40 at the start of each landing run.
	/// </summary>
	[System.NonSerialized]
	public int pathStepCount = 2;

	/// <summary>
	/// Steps per 90-degree turn; the landing run sets it to 20, giving 4.5 degrees per step.
	/// </summary>
	[System.NonSerialized]
	public int BROT = 2;

	public Transform FinalPoint;

	public Transform targetPoint;

	/// <summary>
	/// Unity runs each call as its own coroutine, so many copies can be mid-sequence at once. Role
	/// 1 passes through its sequences in order, and a copy that finds a sequence busy skips on to
	/// the next.
	/// </summary>
	public System.Collections.IEnumerator OnTriggerStay(Collider other)
	{
		// Role 696: flash light1, then mark FinalPoint ready.
		if ( NUMBER == 696 )
		{
			if ( EscapeLightPassed == 0 )
			{
				// On at 1.69 for 1 second, then off for 0.5 seconds before another call may flash
				// again.
				EscapeLightPassed = 1;
				light1.intensity = 1.69f;
				yield return new WaitForSeconds( 1 );
				light1.intensity = 0;
				yield return new WaitForSeconds( 0.5f );
				EscapeLightPassed = 0;
			}
			// The call that did the flash sets this only after its 1.5 seconds of waits; calls
			// that skip the flash set it at once.
			FinalPoint.GetComponent<finall4>().Ready = 1;
		}
		else if ( NUMBER == 2 && SuckerDownEngage == 0 )
		{
			// Role 2: one delayed switch into role 696.
			SuckerDownEngage = 1;
			yield return new WaitForSeconds( 12 );
			// The play step is skipped when the object has no AudioSource.
			if ( audio )
			{
				audio.Play();
			}
			// Brings sucksgreen back to its saved height and drops suckerdown 100 units. Setting
			// NUMBER to 696 sends later calls to the first branch.
			sucksgreen.position = new Vector3(sucksgreen.position.x,sucksgreenyold,sucksgreen.position.z);
			suckerdown.position = new Vector3(suckerdown.position.x,suckerdown.position.y - 100,suckerdown.position.z);
			NUMBER = 696;
		}
		else if ( NUMBER == 1 )
		{
			// Each call turns the rotors 1 degree, so their speed follows how often the physics
			// step runs.
			helivint.Rotate( 0, 0, 1 );
			if ( NUMBER3 == 1 )
			{
				sucks.Rotate( 0, 0, 1 );
			}
			_vin1.Rotate( 1, 0, 1 );
			_vin2.Rotate( 1, 0, 1 );
			// Waits about one 30 fps frame before the rest of the role-1 work.
			yield return new WaitForSeconds( 0.033333335f );
			deltay3 = 8;
			// Example: busy flags 1, 1, 1, 1, 0 sum to 4, which passes 3.5; three busy points give
			// 3, which does not. PreCompleteCode stops this from being set up twice during the
			// 5-second wait.
			if ( ( CompleteCode == 0 )
			    && ( PreCompleteCode == 0 )
			    && ( ( ( ( ( ( cp1busy + cp2busy ) + cp3busy ) + cp4busy ) + cp5busy )
			    > 3.5f ) ) )
			{
				PreCompleteCode = 1;
				yield return new WaitForSeconds( 5 );
				CompleteCode = 1;
			}
			if ( MobileChanged == 1 )
			{
				MobileChanged = 0;
				if ( IsMobile == 1 )
				{
					// Player takes PlayerMobile's place, PlayerMobile goes to targetPoint, and the
					// four ball*c objects rise 100 units. The else branch reverses each step, back
					// to the state Start set up.
					IsMobile = 0;
					Player.position = PlayerMobile.position;
					PlayerMobile.position = targetPoint.position;
					ball1c.position = new Vector3(ball1c.position.x,ball1c.position.y + 100,ball1c.position.z);
					ball3c.position = new Vector3(ball3c.position.x,ball3c.position.y + 100,ball3c.position.z);
					ball4c.position = new Vector3(ball4c.position.x,ball4c.position.y + 100,ball4c.position.z);
					ball5c.position = new Vector3(ball5c.position.x,ball5c.position.y + 100,ball5c.position.z);
				}
				else
				{
					IsMobile = 1;
					PlayerMobile.position = Player.position;
					Player.position = targetPoint.position;
					ball1c.position = new Vector3(ball1c.position.x,ball1c.position.y - 100,ball1c.position.z);
					ball3c.position = new Vector3(ball3c.position.x,ball3c.position.y - 100,ball3c.position.z);
					ball4c.position = new Vector3(ball4c.position.x,ball4c.position.y - 100,ball4c.position.z);
					ball5c.position = new Vector3(ball5c.position.x,ball5c.position.y - 100,ball5c.position.z);
				}
			}
			// The carried ball is snapped onto Player and raised by its height offset on every
			// call, so it follows Player.
			deltay1 = 7;
			if ( numofcarriedball == 1 )
			{
				ball1.position = Player.position;
				ball1.position = new Vector3(ball1.position.x,ball1.position.y + deltay1,ball1.position.z);
			}
			if ( numofcarriedball == 3 )
			{
				ball3.position = Player.position;
				ball3.position = new Vector3(ball3.position.x,ball3.position.y + deltay3,ball3.position.z);
			}
			deltay4 = 6.75f;
			if ( numofcarriedball == 4 )
			{
				ball4.position = Player.position;
				ball4.position = new Vector3(ball4.position.x,ball4.position.y + deltay4,ball4.position.z);
			}
			deltay5 = 7;
			if ( numofcarriedball == 5 )
			{
				ball5.position = Player.position;
				ball5.position = new Vector3(ball5.position.x,ball5.position.y + deltay5,ball5.position.z);
			}
			int coachStepLimit = 50;
			if ( numofcarriedball != -1 )
			{
				if ( (playerCheckCounter == coachStepLimit) )
				{
					// Squared horizontal distance since the last check; y is ignored. Example: a
					// move of 0.002 in x gives 0.000004, above the 0.000001 threshold, so handsup
					// plays. Any move of 0.001 units or less counts as standing still.
					calc = ((Player.position.x - Playerox)
					        * (Player.position.x - Playerox))
					    + ((Player.position.z - Playeroz)
					        * (Player.position.z - Playeroz));
					if ( calc > 1E-06f )
					{
						if ( Mode != 0 )
						{
							PlayerAnime.CrossFade( "handsup" , 0.1f);
							Mode = 0;
						}
					}
					else
					{
						if ( Mode != 1 )
						{
							PlayerAnime.CrossFade( "handsupidle" , 0.1f);
							Mode = 1;
						}
					}
					// Loop mode is set on every check, whichever clip was chosen.
					PlayerAnime.wrapMode = WrapMode.Loop;
					Playerox = Player.position.x;
					Playeroz = Player.position.z;
					// The counter is reset to 0 and then incremented to 1, so later checks come
					// every 50 calls.
					playerCheckCounter = 0;
				}
				++playerCheckCounter;
			}
			// Coach tour visiting points 5, 2, 4, 1 and 3 in that order, each only if its busy
			// flag is 0 on arrival.
			if ( coachpassed == 0 )
			{
				coachpassed = 1;
				coachtime = 5;
				if ( cp5busy == 0 )
				{
					cpcurrent = 5;
					coachx = coachpoint5.position.x;
					coachy = coachpoint5.position.y;
					coachz = coachpoint5.position.z;
					{
						coachStepIndex = 0;
						// 25 waits of coachtime × 0.04 = 0.2 seconds each. Once the point turns
						// busy, the remaining steps finish without waiting.
						while ( coachStepIndex < 25 )
						{
							{
								if ( cp5busy == 0 )
								{
									yield return new WaitForSeconds( coachtime * 0.04f );
								}
							}
							++coachStepIndex;
						}
					}
				}
				if ( cp2busy == 0 )
				{
					cpcurrent = 2;
					coachx = coachpoint2.position.x;
					coachy = coachpoint2.position.y;
					coachz = coachpoint2.position.z;
					{
						coachStepIndex = 0;
						while ( coachStepIndex < 25 )
						{
							{
								if ( cp2busy == 0 )
								{
									yield return new WaitForSeconds( coachtime * 0.04f );
								}
							}
							++coachStepIndex;
						}
					}
				}
				if ( cp4busy == 0 )
				{
					cpcurrent = 4;
					coachx = coachpoint4.position.x;
					coachy = coachpoint4.position.y;
					coachz = coachpoint4.position.z;
					{
						coachStepIndex = 0;
						while ( coachStepIndex < 25 )
						{
							{
								if ( cp4busy == 0 )
								{
									yield return new WaitForSeconds( coachtime * 0.04f );
								}
							}
							++coachStepIndex;
						}
					}
				}
				if ( cp1busy == 0 )
				{
					cpcurrent = 1;
					coachx = coachpoint1.position.x;
					coachy = coachpoint1.position.y;
					coachz = coachpoint1.position.z;
					{
						coachStepIndex = 0;
						while ( coachStepIndex < 25 )
						{
							{
								if ( cp1busy == 0 )
								{
									yield return new WaitForSeconds( coachtime * 0.04f );
								}
							}
							++coachStepIndex;
						}
					}
				}
				if ( cp3busy == 0 )
				{
					cpcurrent = 3;
					coachx = coachpoint3.position.x;
					coachy = coachpoint3.position.y;
					coachz = coachpoint3.position.z;
					{
						coachStepIndex = 0;
						while ( coachStepIndex < 25 )
						{
							{
								if ( cp3busy == 0 )
								{
									yield return new WaitForSeconds( coachtime * 0.04f );
								}
							}
							++coachStepIndex;
						}
					}
				}
				// Clearing the flag lets the next call start the tour again from point 5.
				coachpassed = 0;
			}
			if ( scrpassed == 0 )
			{
				scrpassed = 1;
				// Waits 0.1 seconds before each of the three poses of this cycle.
				yield return new WaitForSeconds( 0.1f );
				deltax = 0.01f;
				deltay = 0.01f;
				deltaz = 0.01f;
				cdeltax = 0.003f;
				// cdeltay and cdeltaz are negative, so below 1 + cdeltay is 0.997 and 1 - cdeltay
				// is 1.003.
				cdeltay = 0.003f * -1;
				cdeltaz = 0.003f * -1;
				if ( ( ( IsSuckerOn == 0 ) || ( IsSuckerOn == 2 ) ) )
				{
					// First coach pose scales every axis of the centre by 0.997. Example: coachx
					// 10 gives 9.97, coachx 100 gives 99.7. The jitter grows with distance from
					// the world origin.
					coach.position = new Vector3(( coachx * ( 1 - cdeltax ) ),coach.position.y,coach.position.z);
					coach.position = new Vector3(coach.position.x,( coachy * ( 1 + cdeltay ) ),coach.position.z);
					coach.position = new Vector3(coach.position.x,coach.position.y,( coachz * ( 1 + cdeltaz ) ));
					if ( IsSuckerOn == 2 )
					{
						coach.position = new Vector3(coach.position.x,( coach.position.y + 0 ),coach.position.z);
					}
				}
				// A value of 2 gets this single pose and then drops to 1, so later cycles leave
				// coach alone.
				if ( IsSuckerOn == 2 )
				{
					IsSuckerOn = 1;
				}
				// Only one scr object sits near home at a time. Here scr1 goes to targetPoint and
				// scr2 takes its home scaled by 1.01, 0.99, 0.99. Example: scr2x 5 gives 5.05.
				scr1.localPosition = targetPoint.position;
				scr2.localPosition = new Vector3(( scr2x * ( 1 + deltax ) ),scr2.localPosition.y,scr2.localPosition.z);
				scr2.localPosition = new Vector3(scr2.localPosition.x,( scr2y * ( 1 - deltay ) ),scr2.localPosition.z);
				scr2.localPosition = new Vector3(scr2.localPosition.x,scr2.localPosition.y,( scr2z * ( 1 - deltaz ) ));
				yield return new WaitForSeconds( 0.1f );
				if ( IsSuckerOn == 0 )
				{
					// Second pose: x and y scaled by 1.003, z by 0.997.
					coach.position = new Vector3(( coachx * ( 1 + cdeltax ) ),coach.position.y,coach.position.z);
					coach.position = new Vector3(coach.position.x,( coachy * ( 1 - cdeltay ) ),coach.position.z);
					coach.position = new Vector3(coach.position.x,coach.position.y,( coachz * ( 1 + cdeltaz ) ));
				}
				// scr2 goes to targetPoint, and scr3 appears at its home scaled by 0.99, 1.01,
				// 0.99.
				scr2.localPosition = targetPoint.position;
				scr3.localPosition = new Vector3(( scr3x * ( 1 - deltax ) ),scr3.localPosition.y,scr3.localPosition.z);
				scr3.localPosition = new Vector3(scr3.localPosition.x,( scr3y * ( 1 + deltay ) ),scr3.localPosition.z);
				scr3.localPosition = new Vector3(scr3.localPosition.x,scr3.localPosition.y,( scr3z * ( 1 - deltaz ) ));
				yield return new WaitForSeconds( 0.1f );
				if ( IsSuckerOn == 0 )
				{
					// Third pose: x by 1.003, y and z by 0.997.
					coach.position = new Vector3(( coachx * ( 1 + cdeltax ) ),coach.position.y,coach.position.z);
					coach.position = new Vector3(coach.position.x,( coachy * ( 1 + cdeltay ) ),coach.position.z);
					coach.position = new Vector3(coach.position.x,coach.position.y,( coachz * ( 1 - cdeltaz ) ));
				}
				// scr1 returns to its home scaled by 0.99, 0.99, 1.01. Clearing scrpassed lets the
				// next call start another cycle.
				scr3.localPosition = targetPoint.position;
				scr1.localPosition = new Vector3(( scr1x * ( 1 - deltax ) ),scr1.localPosition.y,scr1.localPosition.z);
				scr1.localPosition = new Vector3(scr1.localPosition.x,( scr1y * ( 1 - deltay ) ),scr1.localPosition.z);
				scr1.localPosition = new Vector3(scr1.localPosition.x,scr1.localPosition.y,( scr1z * ( 1 + deltaz ) ));
				scrpassed = 0;
			}
			if ( Bed1Passed == 0 )
			{
				// Three looping clips hold for 7, 17 and 4 seconds. The two bed parts take turns,
				// one at its saved home and the other at targetPoint.
				Bed1Passed = 1;
				bed1.CrossFade( "legs" , 0.1f);
				bed1.wrapMode = WrapMode.Loop;
				bed1p2.position = new Vector3(bed1p2x,bed1p2.position.y,bed1p2.position.z);
				bed1p2.position = new Vector3(bed1p2.position.x,bed1p2y,bed1p2.position.z);
				bed1p2.position = new Vector3(bed1p2.position.x,bed1p2.position.y,bed1p2z);
				bed1p1.position = targetPoint.position;
				yield return new WaitForSeconds( 7 );
				bed1.CrossFade( "fromsidetoside" , 0.1f);
				bed1.wrapMode = WrapMode.Loop;
				bed1p1.position = new Vector3(bed1p1x,bed1p1.position.y,bed1p1.position.z);
				bed1p1.position = new Vector3(bed1p1.position.x,bed1p1y,bed1p1.position.z);
				bed1p1.position = new Vector3(bed1p1.position.x,bed1p1.position.y,bed1p1z);
				bed1p2.position = targetPoint.position;
				yield return new WaitForSeconds( 17 );
				bed1.CrossFade( "tyaga" , 0.1f);
				bed1.wrapMode = WrapMode.Loop;
				bed1p2.position = new Vector3(bed1p2x,bed1p2.position.y,bed1p2.position.z);
				bed1p2.position = new Vector3(bed1p2.position.x,bed1p2y,bed1p2.position.z);
				bed1p2.position = new Vector3(bed1p2.position.x,bed1p2.position.y,bed1p2z);
				bed1p1.position = targetPoint.position;
				yield return new WaitForSeconds( 4 );
				// Ends with bed1p1 at home and bed1p2 at targetPoint, the same layout the next
				// cycle's first step sets up.
				bed1p1.position = new Vector3(bed1p1x,bed1p1.position.y,bed1p1.position.z);
				bed1p1.position = new Vector3(bed1p1.position.x,bed1p1y,bed1p1.position.z);
				bed1p1.position = new Vector3(bed1p1.position.x,bed1p1.position.y,bed1p1z);
				bed1p2.position = targetPoint.position;
				Bed1Passed = 0;
			}
			if ( depldone == 0 )
			{
				// depl1 to depl4 each appear at their saved home for 0.15 seconds in turn, then go
				// back to targetPoint; 0.6 seconds per cycle.
				depldone = 1;
				depltime = 0.15f;
				depl1.position = new Vector3(dlx1,depl1.position.y,depl1.position.z);
				depl1.position = new Vector3(depl1.position.x,dly1,depl1.position.z);
				depl1.position = new Vector3(depl1.position.x,depl1.position.y,dlz1);
				yield return new WaitForSeconds( depltime * 1 );
				depl1.position = targetPoint.position;
				depl2.position = new Vector3(dlx2,depl2.position.y,depl2.position.z);
				depl2.position = new Vector3(depl2.position.x,dly2,depl2.position.z);
				depl2.position = new Vector3(depl2.position.x,depl2.position.y,dlz2);
				yield return new WaitForSeconds( depltime * 1 );
				depl2.position = targetPoint.position;
				depl3.position = new Vector3(dlx3,depl3.position.y,depl3.position.z);
				depl3.position = new Vector3(depl3.position.x,dly3,depl3.position.z);
				depl3.position = new Vector3(depl3.position.x,depl3.position.y,dlz3);
				yield return new WaitForSeconds( depltime * 1 );
				depl3.position = targetPoint.position;
				depl4.position = new Vector3(dlx4,depl4.position.y,depl4.position.z);
				depl4.position = new Vector3(depl4.position.x,dly4,depl4.position.z);
				depl4.position = new Vector3(depl4.position.x,depl4.position.y,dlz4);
				yield return new WaitForSeconds( depltime * 1 );
				depl4.position = targetPoint.position;
				depldone = 0;
			}
			if ( dp3done == 0 )
			{
				// Walks the three dp3 lights at 1.51 intensity. Light 1 holds for two waits of
				// depltime, 0.3 seconds, then lights 2 and 4 hold for 0.15 seconds each.
				dp3done = 1;
				dp3Light1.intensity = 0;
				dp3Light2.intensity = 0;
				dp3Light4.intensity = 0;
				dp3Light1.intensity = 1.51f;
				dp3Light2.intensity = 0;
				dp3Light4.intensity = 0;
				yield return new WaitForSeconds( depltime * 1 );
				yield return new WaitForSeconds( depltime * 1 );
				dp3Light1.intensity = 0;
				dp3Light2.intensity = 1.51f;
				dp3Light4.intensity = 0;
				yield return new WaitForSeconds( depltime * 1 );
				dp3Light1.intensity = 0;
				dp3Light2.intensity = 0;
				dp3Light4.intensity = 1.51f;
				yield return new WaitForSeconds( depltime * 1 );
				// dp3Light4 is left on here until the next cycle's opening assignments turn it
				// off.
				dp3Light1.intensity = 0;
				dp3done = 0;
			}
			if ( helidone == 0 )
			{
				// Alternates the two heli lights at 2.2 intensity, one second each.
				helidone = 1;
				helipl1.intensity = 2.2f;
				helipl2.intensity = 0;
				yield return new WaitForSeconds( 1 );
				helipl1.intensity = 0;
				helipl2.intensity = 2.2f;
				yield return new WaitForSeconds( 1 );
				helidone = 0;
			}
			if ( done == 0 )
			{
				done = 1;
				// Plays flytopolice once, then after 1 + 5.7 = 6.7 seconds switches to
				// aroundpolice on loop.
				AddMuhaA.CrossFade( "flytopolice" , 0.1f);
				AddMuhaA.wrapMode = WrapMode.Once;
				yield return new WaitForSeconds( 1 );
				yield return new WaitForSeconds( 5.7f );
				AddMuhaA.CrossFade( "aroundpolice" , 0.1f);
				AddMuhaA.wrapMode = WrapMode.Loop;
			}
			if ( ( ( ( lddone == 0 ) && ( ldtotallydone == 0 ) )
			    && NUMBER != 8 ) )
			{
				// Landing run. Each run restarts from the saved start point, but its rotation is
				// not reset.
				lddone = 1;
				landingTransform.position = new Vector3(ldsx,landingTransform.position.y,landingTransform.position.z);
				landingTransform.position = new Vector3(landingTransform.position.x,ldsy,landingTransform.position.z);
				landingTransform.position = new Vector3(landingTransform.position.x,landingTransform.position.y,ldsz);
				pathStepCount = 40;
				BROT = 20;
				loopIndex = 0;
				// First leg: 160 steps of about 1/30 second toward path2 in x and z only. Example:
				// path2.x − path1.x = 32 gives 0.2 per step.
				while ( loopIndex < ( pathStepCount * pathRatio1 ) )
				{
					// Start put landingTransform 100 units low, so at step 73 it rises back to its
					// placed height.
					if ( loopIndex == 73 )
					{
						landingTransform.position = new Vector3(landingTransform.position.x,landingTransform.position.y + 100,landingTransform.position.z);
					}
					landingTransform.position = new Vector3(( landingTransform.position.x
						      + ( ( path2.position.x - path1.position.x ) / ( pathStepCount * pathRatio1 ) ) ),landingTransform.position.y,landingTransform.position.z);
					landingTransform.position = new Vector3(landingTransform.position.x,landingTransform.position.y,( landingTransform.position.z
						      + ( ( path2.position.z - path1.position.z ) / ( pathStepCount * pathRatio1 ) ) ));
					yield return new WaitForSeconds( 0.033333335f );
					++loopIndex;
				}
				loopIndex = 0;
				// 20 steps of 90/20 = 4.5 degrees about z make a quarter turn.
				while ( loopIndex < BROT )
				{
					landingTransform.Rotate( 0, 0, ( 90f / BROT ) );
					yield return new WaitForSeconds( 0.033333335f );
					++loopIndex;
				}
				// When NUMBER2 is 8 the run ends after this turn. Each such run adds another +90
				// degrees because there is no opposite turn.
				if ( NUMBER2 != 8 )
				{
					loopIndex = 0;
					// Second leg: 40 steps toward path3, then a quarter turn back.
					while ( loopIndex < ( pathStepCount * pathRatio2 ) )
					{
						landingTransform.position = new Vector3(( landingTransform.position.x
							      + ( ( path3.position.x - path2.position.x ) / ( pathStepCount * pathRatio2 ) ) ),landingTransform.position.y,landingTransform.position.z);
						landingTransform.position = new Vector3(landingTransform.position.x,landingTransform.position.y,( landingTransform.position.z
							      + ( ( path3.position.z - path2.position.z ) / ( pathStepCount * pathRatio2 ) ) ));
						yield return new WaitForSeconds( 0.033333335f );
						++loopIndex;
					}
					loopIndex = 0;
					while ( loopIndex < BROT )
					{
						landingTransform.Rotate( 0, 0, ( -90f / BROT ) );
						yield return new WaitForSeconds( 0.033333335f );
						++loopIndex;
					}
					loopIndex = 0;
					// Third leg toward path4, cut short by dropping 100 units at step 82 or 65
					// depending on NUMBER2.
					while ( loopIndex < ( pathStepCount * pathRatio3 ) )
					{
						if ( ( NUMBER2 == 1 ) )
						{
							if ( loopIndex == 82 )
							{
								landingTransform.position = new Vector3(landingTransform.position.x,( landingTransform.position.y - 100 ),landingTransform.position.z);
								// 10000 ends the loop after this step's move; the increment makes
								// it 10001, past the 160-step limit.
								loopIndex = 10000;
							}
						}
						else
						{
							if ( loopIndex == 65 )
							{
								landingTransform.position = new Vector3(landingTransform.position.x,( landingTransform.position.y - 100 ),landingTransform.position.z);
								loopIndex = 10000;
								// Makes every later landing run stop after the first turn.
								NUMBER2 = 8;
							}
						}
						landingTransform.position = new Vector3(( landingTransform.position.x
							      + ( ( path4.position.x - path3.position.x ) / ( pathStepCount * pathRatio3 ) ) ),landingTransform.position.y,landingTransform.position.z);
						landingTransform.position = new Vector3(landingTransform.position.x,landingTransform.position.y,( landingTransform.position.z
							      + ( ( path4.position.z - path3.position.z ) / ( pathStepCount * pathRatio3 ) ) ));
						yield return new WaitForSeconds( 0.033333335f );
						++loopIndex;
					}
					// Emits red particles for 2 seconds at the end of a full landing run.
					EmitterRed.emit = true;
					yield return new WaitForSeconds( 2 );
					EmitterRed.emit = false;
				}
				// Clearing the flag lets the next role-1 call start a new landing run from the
				// start point.
				lddone = 0;
			}
		}
		yield return null;
	}

	/// <summary>
	/// Prepares the scene for role 2 or role 1 before any trigger call; other roles need no setup.
	/// </summary>
	public void Start()
	{
		if ( NUMBER == 2 )
		{
			// Role 2 starts with light1 off and sucksgreen 100 units down, its height saved for
			// the later restore.
			light1.intensity = 0;
			sucksgreenyold = sucksgreen.position.y;
			sucksgreen.position = new Vector3(sucksgreen.position.x,( sucksgreen.position.y - 100 ),sucksgreen.position.z);
		}
		else
		{
			if ( NUMBER == 1 )
			{
				// Lowers landingTransform 100 units; the first landing leg raises it back at step
				// 73.
				ldsy = ( landingTransform.position.y - 100 );
				landingTransform.position = new Vector3(landingTransform.position.x,ldsy,landingTransform.position.z);
				ball1c.position = new Vector3(ball1c.position.x,( ball1c.position.y - 100 ),ball1c.position.z);
				ball3c.position = new Vector3(ball3c.position.x,( ball3c.position.y - 100 ),ball3c.position.z);
				ball4c.position = new Vector3(ball4c.position.x,( ball4c.position.y - 100 ),ball4c.position.z);
				ball5c.position = new Vector3(ball5c.position.x,( ball5c.position.y - 100 ),ball5c.position.z);
				// Player starts at targetPoint and the ball*c objects start lowered, matching
				// IsMobile = 1.
				Player.position = targetPoint.position;
				// Home positions are saved before the objects are moved, because the sequences
				// later restore them from these fields.
				coachx = coach.position.x;
				coachy = coach.position.y;
				coachz = coach.position.z;
				scr1x = scr1.localPosition.x;
				scr1y = scr1.localPosition.y;
				scr1z = scr1.localPosition.z;
				scr2x = scr2.localPosition.x;
				scr2y = scr2.localPosition.y;
				scr2z = scr2.localPosition.z;
				// scr2 and scr3 start at targetPoint, leaving scr1 at its home, as the scr cycle
				// expects.
				scr2.localPosition = targetPoint.position;
				scr3x = scr3.localPosition.x;
				scr3y = scr3.localPosition.y;
				scr3z = scr3.localPosition.z;
				scr3.localPosition = targetPoint.position;
				bed1p1x = bed1p1.position.x;
				bed1p1y = bed1p1.position.y;
				bed1p1z = bed1p1.position.z;
				bed1p2x = bed1p2.position.x;
				bed1p2y = bed1p2.position.y;
				bed1p2z = bed1p2.position.z;
				bed1p2.position = targetPoint.position;
				// Read after the lowering above, so ldsy is the lowered height.
				ldsx = landingTransform.position.x;
				ldsy = landingTransform.position.y;
				ldsz = landingTransform.position.z;
				dlx1 = depl1.position.x;
				dly1 = depl1.position.y;
				dlz1 = depl1.position.z;
				dlx2 = depl2.position.x;
				dly2 = depl2.position.y;
				dlz2 = depl2.position.z;
				dlx3 = depl3.position.x;
				dly3 = depl3.position.y;
				dlz3 = depl3.position.z;
				dlx4 = depl4.position.x;
				dly4 = depl4.position.y;
				dlz4 = depl4.position.z;
				// All four depl objects start at targetPoint until their turn in the sequence.
				depl1.position = targetPoint.position;
				depl2.position = targetPoint.position;
				depl3.position = targetPoint.position;
				depl4.position = targetPoint.position;
			}
		}
	}

	public void Main()
	{
	}

}
