/*
 * Builds level-2 scenes from objects made in code and drives them through Engine, with
 * Engine.Enter standing for a touch of a trigger. The checks cover the police costume and what it
 * unlocks, the policeman, the dresser, the bulldozer, the camera head's aim and the level screens'
 * buttons.
 */
using UnityEngine;
using Xunit;

// Level 2: the police costume, the dresser, the bulldozer, the camera head and the level screen.
public class Level2Tests : Scene
{
	/// <summary>
	/// Set by BuildPoliceScene, which each test that uses them calls first.
	/// </summary>
	Collider player;

	finalscript final;

	policemanfar police;

	canheadl2 canhead;

	polcosttrigger costume;

	/// <summary>
	/// Engine.Wire fills only fields that are still null, so the four links set just before it are
	/// kept and the other fields get new objects; the closing Step runs each script's Start, so the
	/// tests begin after the first frame.
	/// </summary>
	void BuildPoliceScene()
	{
		player = Player();
		final = Make<finalscript>();
		// Component.audio looks up an AudioSource on the same object, so without this one the
		// final's audio would be null.
		final.gameObject.AddComponent<AudioSource>();
		police = Wired<policemanfar>();
		canhead = Wired<canheadl2>();
		costume = Make<polcosttrigger>();
		costume.gameObject.AddComponent<AudioSource>();
		costume.plyr = player.transform;
		costume.FinalLink = final.transform;
		costume.canhead = canhead.transform;
		costume.trignofin = police.transform;
		Engine.Wire(costume);
		Make<lev2guireal>().FinalPoint = final.transform;
		Place(player.transform, 1, 0, 0);
		Place(costume.ReferencePoint, 50, 0, 0);
		Place(costume.CostTake_c, 7, 8, 9);
		// Playing it beforehand lets the first test see the costume stop this sound.
		costume.OtherSound.Play();
		Engine.Step();
	}

	[Fact]
	public void CostumeDressesThePlayerAsPolicemanAndUnlocksTheFinal()
	{
		BuildPoliceScene();
		// After the first frame, plyrpol and CostTake are expected at ReferencePoint's 50;
		// entering swaps plyrpol with the player, and CostTake sits at CostTake_c's (7, 8, 9)
		// until FinalEmitter starts about two seconds later.
		AssertAt(costume.plyrpol, 50, 0, 0);
		AssertAt(costume.CostTake, 50, 0, 0);
		Engine.Enter(costume, player);
		AssertAt(costume.plyrpol, 1, 0, 0);
		AssertAt(player.transform, 50, 0, 0);
		AssertAt(costume.Costume, 50, 0, 0);
		Assert.Equal(2, canhead.MBehavior);
		Assert.Equal(1, final.unlocked);
		Assert.Equal(1, police.PoliceHypnotized);
		Assert.False(costume.OtherSound.isPlaying);
		Assert.True(costume.audio.isPlaying);
		AssertAt(costume.CostTake, 7, 8, 9);
		Assert.InRange(Until(() => costume.FinalEmitter.emit), 1.9f, 2.1f);
		AssertAt(costume.CostTake, 50, 0, 0);
	}

	[Fact]
	public void CostumeWorksOnceAndLeavesTheHypnotizedPoliceStill()
	{
		BuildPoliceScene();
		Engine.Enter(costume, player);
		Engine.Run(3);
		// A repeat entry is expected to leave the player at (2, 0, 0) and CostTake at 50.
		Place(player.transform, 2, 0, 0);
		Engine.Enter(costume, player);
		AssertAt(player.transform, 2, 0, 0);
		AssertAt(costume.CostTake, 50, 0, 0);
		// PoliceHypnotized, set by the costume, is expected to keep the policeman from playing
		// noturn.
		Engine.Enter(police, player);
		Engine.Step();
		Assert.False(police.PoliceMan.IsPlaying("noturn"));
	}

	[Fact]
	public void PoliceTurnsToThePlayerThenIdlesAfter21Seconds()
	{
		BuildPoliceScene();
		Engine.Enter(police, player);
		Assert.True(police.PoliceMan.IsPlaying("noturn"));
		// idle is expected about 21 seconds after noturn starts.
		Assert.InRange(Until(() => police.PoliceMan.IsPlaying("idle")), 20.9f, 21.1f);
	}

	[Fact]
	public void DresserFallsToABodyAndRespawnsThePlayerWithTheCostumeBack()
	{
		pdresstrigger dresser = Make<pdresstrigger>();
		canheadl2 head = Wired<canheadl2>();
		dresser.canhead = head.transform;
		Engine.Wire(dresser);
		Place(dresser.dressercolold_c, 1, 2, 3);
		Place(dresser.ReferencePoint, 50, 0, 0);
		Place(dresser.PolCost_c, 4, 5, 6);
		Place(dresser.Respawn, 7, 8, 9);
		dresser.TrenColIn.localScale = new Vector3(1, 1, 5);
		dresser.TrenogaEmitter.emit = true;
		Engine.Step();
		head.MBehavior = 3;
		AssertAt(dresser.dressercolnew, 50, 0, 0);
		AssertAt(dresser.PolCost, 50, 0, 0);

		// The player alone is expected to leave the old dresser collider in place and the emitter
		// on.
		Engine.Enter(dresser, Player());
		AssertAt(dresser.dressercolold, 1, 2, 3);
		Assert.True(dresser.TrenogaEmitter.emit);

		// A collider whose object has a Rigidbody sets off the fall: the new collider takes (1, 2,
		// 3), TrenColIn's z scale drops from 5 to 1 and the emitter stops.
		GameObject body = new GameObject("body");
		body.AddComponent<Rigidbody>();
		Engine.Enter(dresser, body.AddComponent<Collider>());
		AssertAt(dresser.dressercolnew, 1, 2, 3);
		AssertAt(dresser.dressercolold, 50, 0, 0);
		Assert.True(dresser.pdress.IsPlaying("demolition"));
		Assert.False(dresser.TrenogaEmitter.emit);
		Assert.Equal(-0.5807155f, dresser.TrenColIn.localPosition.x);
		Assert.Equal(1, dresser.TrenColIn.localScale.z);
		Assert.Equal(-1, dresser.BuldDataTransfer.position.x);
		Assert.InRange(Until(() => head.MBehavior == 1), 1.9f, 2.1f);
		AssertAt(dresser.Plyr, 7, 8, 9);
		AssertAt(dresser.PolCost, 4, 5, 6);
	}

	[Fact]
	public void BulldozerStartsOnlyWithTheTripodLocked()
	{
		trashenc_trenoga1_forl3 tripod = Wired<trashenc_trenoga1_forl3>();
		buldeng bulldozer = Make<buldeng>();
		canheadl2 head = Wired<canheadl2>();
		bulldozer.TrenogaLink = tripod.transform;
		bulldozer.canhead = head.transform;
		Engine.Wire(bulldozer);
		Place(bulldozer.KeyShow_c, 1, 2, 3);
		Place(bulldozer.UnvisiblePos, 0, -100, 0);
		Place(bulldozer.VehicleStat, 5, 0, 0);
		bulldozer.BuldozerEmitter.emit = true;
		bulldozer.OtherSound.Play();
		Collider player = Player();
		Engine.Step();
		// While tripod.locked is still 0, entering is expected to leave KeyShow hidden at
		// UnvisiblePos and bulldozer.locked at 0.
		Engine.Enter(bulldozer, player);
		AssertAt(bulldozer.KeyShow, 0, -100, 0);
		Assert.Equal(0, bulldozer.locked);

		// With the tripod locked, KeyShow appears at KeyShow_c; about two seconds later the head
		// goes to behaviour 3, and VehicleDyn takes VehicleStat's (5, 0, 0) while VehicleStat,
		// KeyShow and Plyr hide at UnvisiblePos.
		tripod.locked = 1;
		Engine.Enter(bulldozer, player);
		AssertAt(bulldozer.KeyShow, 1, 2, 3);
		Assert.False(bulldozer.OtherSound.isPlaying);
		Assert.True(bulldozer.caron.isPlaying);
		Assert.InRange(Until(() => head.MBehavior == 3), 1.9f, 2.1f);
		AssertAt(bulldozer.KeyShow, 0, -100, 0);
		AssertAt(bulldozer.VehicleStat, 0, -100, 0);
		AssertAt(bulldozer.Plyr, 0, -100, 0);
		AssertAt(bulldozer.VehicleDyn, 5, 0, 0);
		Assert.Equal(1, bulldozer.BuldDataTrans.position.x);
		Assert.Equal(-0.61f, bulldozer.TrenColIn.localPosition.x);
		Assert.Equal(2, bulldozer.TrenColIn.localScale.z);
		Assert.True(bulldozer.BuldozerEmitter.emit);
		Assert.InRange(Until(() => !bulldozer.BuldozerEmitter.emit), 1.9f, 2.1f);
	}

	[Fact]
	public void CameraHeadTurnsTowardTheTargetItsBehaviourNames()
	{
		// CanH is never placed, so each target lies 10 from it, (-6, 8, 0) too, since 36 + 64 =
		// 100; a local y of -10 means its -y axis points at the target that MBehavior picks.
		canheadl2 head = Wired<canheadl2>();
		Place(head.PlyrTrans, 10, 0, 0);
		Place(head.PlyrTrans2, 0, 10, 0);
		Place(head.PlyrTrans3, -6, 8, 0);
		Engine.Step();
		Assert.Equal(-10, head.CanH.InverseTransformPoint(head.PlyrTrans.position).y, 0.01f);
		head.MBehavior = 2;
		Engine.Step();
		Assert.Equal(-10, head.CanH.InverseTransformPoint(head.PlyrTrans2.position).y, 0.01f);
		head.MBehavior = 3;
		Engine.Step();
		Assert.Equal(-10, head.CanH.InverseTransformPoint(head.PlyrTrans3.position).y, 0.01f);
	}

	[Fact]
	public void LevelTwoScreenShowsTheCodeOnceTheUnlockedFinalIsReached()
	{
		// Entering before the costume is expected to leave FinalAchieved at 0 and the code text
		// off the screen.
		BuildPoliceScene();
		Engine.Enter(final, player);
		Engine.Step();
		Assert.Equal(0, final.FinalAchieved);
		Assert.DoesNotContain("Next Level Code is:\n8DRHQ8\n\n(Click to proceed)", Engine.Shown);

		// Once the costume has unlocked the final, a second entry and one frame put the code text
		// among the texts that OnGUI drew.
		Engine.Enter(costume, player);
		Engine.Enter(final, player);
		Engine.Step();
		Assert.True(final.audio.isPlaying);
		Assert.Contains("Next Level Code is:\n8DRHQ8\n\n(Click to proceed)", Engine.Shown);
		ClickAt(0.75f, 0.6f);
		Assert.Equal(10, Application.loadedLevel);
	}

	[Fact]
	public void LevelTwoBackButtonsLoadTheMenu()
	{
		// The first click is expected to miss every button and leave loadedLevel at -1; the second
		// loads level 3.
		Make<lev2guireal>().FinalPoint = Make<finalscript>().transform;
		ClickAt(0.05f, 0.222f);
		Assert.Equal(-1, Application.loadedLevel);
		ClickAt(0.05f, 0.1f);
		Assert.Equal(3, Application.loadedLevel);

		// Clear drops the lev2guireal and sets loadedLevel back to -1, so the asserts that follow
		// test lev2gui alone.
		Engine.Clear();
		Make<lev2gui>();
		ClickAt(0.05f, 0.1f);
		Assert.Equal(-1, Application.loadedLevel);
		ClickAt(0.95f, 0.1f);
		Assert.Equal(3, Application.loadedLevel);
	}
}
