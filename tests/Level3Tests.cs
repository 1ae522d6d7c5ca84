/*
 * Builds level-3 scenes and checks them frame by frame: the helicopter show while the player stays
 * in its trigger, bins pushed across grid cells, the yellow robot, the creature, the ball's
 * effects on bins, creature and robot, and the final screens. Helpers build a bin, a single push,
 * the creature and the ball scene, and the ball-scene tests share fields. Lambdas passed to Until
 * also record values on each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Level 3: the helicopter show, the bins on their grid, the yellow robot, the creature, the ball and the final.
public class Level3Tests : Scene
{
	/// <summary>
	/// Sets origin at height -50, the depl marks along x and the nine path points 10 apart from 0
	/// to 80, with movingCube at (100, 5, 0); the player is never exited, so OnTriggerStay arrives
	/// every frame.
	/// </summary>
	UPDATEcubeL3 BuildShow()
	{
		UPDATEcubeL3 show = Wired<UPDATEcubeL3>();
		Place(show.origin, 0, -50, 0);
		Place(show.depl1, 1, 0, 0);
		Place(show.depl2, 2, 0, 0);
		Place(show.depl3, 3, 0, 0);
		Place(show.depl4, 4, 0, 0);
		Place(show.movingCube, 100, 5, 0);
		Transform[] path = { show.path1, show.path2, show.path3, show.path4, show.path5, show.path6, show.path7, show.path8, show.path9 };
		for (int i = 0; i < path.Length; i++) Place(path[i], 10 * i, 0, 0);
		Engine.Step();
		Engine.Enter(show, Player());
		return show;
	}

	[Fact]
	public void HelicopterShowRunsWhileThePlayerStays()
	{
		UPDATEcubeL3 show = BuildShow();
		Transform[] depl = { show.depl1, show.depl2, show.depl3, show.depl4 };
		List<string> deployed = new List<string>(), lights = new List<string>(), heli = new List<string>();
		float muhaTime = 0, turn = 0, farthest = 0, spin = 0;
		int frames = 0;
		// Each call samples once, so the lists and maxima cover the run until the cube is home at
		// -50.
		float home = Until(() =>
		{
			// Digits of the depl marks at height 0, such as "3" when only depl3 is there.
			Note(deployed, string.Concat(Enumerable.Range(0, 4).Where(i => depl[i].position.y == 0).Select(i => i + 1)));
			Note(lights, (show.deployLight1.intensity > 0 ? "1" : "") + (show.deployLight2.intensity > 0 ? "2" : "") + (show.deployLight4.intensity > 0 ? "4" : ""));
			Note(heli, (show.helipl1.intensity > 0 ? "1" : "") + (show.helipl2.intensity > 0 ? "2" : ""));
			// muhaTime holds the start of flytopolice, then minus the time until aroundpolice and
			// muhaeval play together; once it is negative, neither check fires again.
			if (muhaTime == 0 && show.AddMuhaAnimation.IsPlaying("flytopolice")) muhaTime = Time.time;
			if (muhaTime > 0 && show.AddMuhaAnimation.IsPlaying("aroundpolice") && show.PoliceMan.IsPlaying("muhaeval")) muhaTime = -(Time.time - muhaTime);
			turn = Math.Max(turn, Math.Abs(show.movingCube.rotation.z));
			farthest = Math.Max(farthest, show.movingCube.position.x);
			if (frames++ == 10) spin = show.helivint.rotation.z;
			return show.movingCube.position.y == -50;
		});
		// A turn about z has a quaternion z of sin(angle / 2), so spin means 10 degrees and turn
		// means 90, about 0.7071.
		Assert.Equal(Quaternion.Euler(0, 0, 10).z, spin, 0.001f);
		// With blanks dropped, each sample names one mark, in turn, twice around.
		Assert.Equal("1,2,3,4,1,2,3,4", string.Join(",", deployed.Where(d => d != "").Take(8)));
		Assert.Equal("1,2,4,1,2,4", string.Join(",", lights.Where(l => l != "").Take(6)));
		Assert.Equal("1,2,1,2", string.Join(",", heli.Skip(1).Take(4)));
		Assert.Equal(-6.7f, muhaTime, 0.1f);
		// The path runs 79 along x, and each turn is 20 steps of 90 / 20 = 4.5 degrees.
		Assert.Equal(179, farthest, 0.01f);
		Assert.Equal(Quaternion.Euler(0, 0, 90).z, turn, 0.001f);
		Assert.Equal(1, Math.Abs(show.movingCube.rotation.w), 0.001f);
		// Home comes 35 to 36 seconds in; with the player still inside, the cube returns to height
		// 5 about five seconds later.
		Assert.InRange(home, 35, 36);
		AssertAt(show.movingCube, 0, -50, 0);
		Assert.InRange(Until(() => show.movingCube.position.y == 5), 4.9f, 5.1f);
	}

	[Fact]
	public void LandingCraftStaysHomeOnceTotallyDone()
	{
		UPDATEcubeL3 show = BuildShow();
		Until(() => show.movingCube.position.y == -50);
		show.ldtotallydone = 1;
		Engine.Run(10);
		AssertAt(show.movingCube, 0, -50, 0);
	}

	/// <summary>
	/// The AudioSource is added first so the bin's audio lookup finds one; TileEdgeB goes to x 11.
	/// </summary>
	static trashenc_trenoga1_forl3 Bin(Collider player, float x)
	{
		trashenc_trenoga1_forl3 bin = Make<trashenc_trenoga1_forl3>();
		bin.gameObject.AddComponent<AudioSource>();
		bin.PlayerPos = player.transform;
		Engine.Wire(bin);
		Place(bin.TileEdgeB, 11, 0, 0);
		Place(bin.transform, x, 0, 0);
		return bin;
	}

	// The player stands beside the bin, on the side (dx, dz), and pushes it once.
	static void Push(trashenc_trenoga1_forl3 bin, Collider player, float dx, float dz)
	{
		player.transform.position = bin.transform.position + new Vector3(dx, 0, dz);
		Engine.Enter(bin, player);
		Engine.Step();
		// Exiting after one frame gives a single push; the one-second run outlasts the 0.6 to 0.9
		// second move.
		Engine.Exit(bin, player);
		Engine.Run(1);
	}

	[Fact]
	public void PushedBinMovesOneTileAwayFromThePlayer()
	{
		Collider player = Player();
		trashenc_trenoga1_forl3 bin = Bin(player, 0);
		trenogaindicator indicator = Make<trenogaindicator>();
		Engine.Step();
		Assert.Equal(1, indicator.some);
		Engine.Enter(indicator, player);
		Assert.Equal(5, indicator.some);

		// From the +x side the bin heads toward -x: 0.2 after one frame, x -1 within 0.6 to 0.9
		// seconds, then cell binx 4, biny 6.
		Place(player.transform, 0.5f, 0, 0);
		Engine.Enter(bin, player);
		Engine.Step();
		Engine.Exit(bin, player);
		Assert.Equal(-0.2f, bin.transform.position.x, 0.001f);
		Assert.True(bin.PlayerAnime.IsPlaying("push"));
		Assert.True(bin.audio.isPlaying);
		Assert.InRange(Until(() => bin.Suspended == 0), 0.6f, 0.9f);
		AssertAt(bin.transform, -1, 0, 0);
		Assert.Equal(4, bin.binx);
		Assert.Equal(6, bin.biny);
	}

	[Fact]
	public void WheeledBinShowsTheWheelsOfTheAxisItMovesAlong()
	{
		Collider player = Player();
		trashenc_trenoga1_forl3 bin = Bin(player, 0);
		bin.IsWheeled = 1;
		Place(bin.StraightWheels, 1, 2, 3);
		Place(bin.NonStraightWheels, 4, 5, 6);
		Place(bin._UnvisibleCube, 0, -100, 0);
		// After the first frame NonStraightWheels is hidden at _UnvisibleCube; a push along x
		// swaps which set is hidden, and one along z, to biny 7, swaps back.
		Engine.Step();
		AssertAt(bin.NonStraightWheels, 0, -100, 0);
		Push(bin, player, 0.5f, 0);
		AssertAt(bin.StraightWheels, 0, -100, 0);
		AssertAt(bin.NonStraightWheels, 4, 5, 6);
		Push(bin, player, 0, 0.5f);
		Assert.Equal(7, bin.biny);
		AssertAt(bin.StraightWheels, 1, 2, 3);
		AssertAt(bin.NonStraightWheels, 0, -100, 0);
	}

	[Fact]
	public void BinStaysAgainstWallsAndWhileItMoves()
	{
		Collider player = Player();
		trashenc_trenoga1_forl3 bin = Bin(player, 0);
		Engine.Step();
		// From cell binx 3, biny 6, pushes toward +x, -z and +z are each expected to be refused.
		Push(bin, player, -0.5f, 0);
		Push(bin, player, 0, 0.5f);
		Push(bin, player, 0, -0.5f);
		AssertAt(bin.transform, 0, 0, 0);
		Assert.Equal(3, bin.binx);
		Assert.Equal(6, bin.biny);

		// The player never exits, so OnTriggerStay comes every frame, yet the cell advances once
		// per half second: 4, then 5.
		Place(player.transform, 0.5f, 0, 0);
		Engine.Enter(bin, player);
		Engine.Run(0.5f);
		Assert.Equal(4, bin.binx);
		Engine.Run(0.5f);
		Assert.Equal(5, bin.binx);
	}

	[Fact]
	public void YellowRobotBringsTheBallAndWalksBack()
	{
		yelrobotignite robot = Make<yelrobotignite>();
		robot.gameObject.AddComponent<AudioSource>();
		creature00 creature = Wired<creature00>();
		robot.__l3_clip_creature_in = creature.transform;
		Engine.Wire(robot);
		Place(robot.ball, 5, 5, 5);
		Place(robot.Unvis, 0, -100, 0);
		Engine.Step();
		AssertAt(robot.ball, 0, -100, 0);

		// From the entry the expected waits are about 0.65 s to podkat at (-1, 0, -3), 4.5 s more
		// to ballanime, 4 s more until the creature is free and the ball hidden again, and 12.5 to
		// 13 s more to idle at the origin.
		Engine.Enter(robot, Player());
		Assert.Equal(1, creature.Suspended);
		Assert.True(robot.RobotWalkAnim.IsPlaying("walk"));
		Assert.InRange(Until(() => robot.RobotWalkAnim.IsPlaying("podkat")), 0.6f, 0.7f);
		AssertAt(robot.yrobot, -1, 0, -3);
		Assert.True(robot.audio.isPlaying);
		Assert.InRange(Until(() => robot.ballanime.IsPlaying("ballanime")), 4.4f, 4.6f);
		AssertAt(robot.ball, 5, 5, 5);
		Assert.InRange(Until(() => creature.Suspended == 0), 3.9f, 4.1f);
		AssertAt(robot.ball, 0, -100, 0);
		Assert.InRange(Until(() => robot.RobotWalkAnim.IsPlaying("idle")), 12.5f, 13);
		AssertAt(robot.yrobot, 0, 0, 0);
		Assert.Equal(1, Math.Abs(robot.yrobot.rotation.w), 0.001f);
		Assert.Equal(0, robot.locked);
	}

	[Fact]
	public void YellowRobotStaysWhenLockedByTheBall()
	{
		yelrobotignite robot = Make<yelrobotignite>();
		creature00 creature = Wired<creature00>();
		robot.__l3_clip_creature_in = creature.transform;
		Engine.Wire(robot);
		robot.locked2 = 1;
		Engine.Step();
		Engine.Enter(robot, Player());
		Assert.Equal(0, creature.Suspended);
		Assert.False(robot.RobotWalkAnim.IsPlaying("walk"));
	}

	/// <summary>
	/// Player and l3crtendmark both stand at x 5; a caught player goes to DepPath1 at x 20, then to
	/// DepPath2 at x 30.
	/// </summary>
	creature00 BuildCreature(Collider player)
	{
		creature00 creature = Make<creature00>();
		creature.PlayerPos = player.transform;
		Engine.Wire(creature);
		Place(creature.Dimension2, 11, 0, 0);
		Place(player.transform, 5, 0, 0);
		Place(creature.l3crtendmark, 5, 0, 0);
		Place(creature._UnvisibleCube, 0, -100, 0);
		Place(creature.DepPath1, 20, 0, 0);
		Place(creature.DepPath2, 30, 0, 0);
		return creature;
	}

	[Fact]
	public void CreatureCatchesThePlayerAndSendsItAlongTheDepartPath()
	{
		Collider player = Player();
		creature00 creature = BuildCreature(player);
		creature01 core = Wired<creature01>();
		Engine.Step();
		Assert.True(core.creatureanime.IsPlaying("yadro"));
		Assert.Equal(WrapMode.Loop, core.creatureanime.wrapMode);
		Assert.True(creature.creatureanime.IsPlaying("idle"));

		// Once caught, the creature walks to about x 5 and cries, DeathPlyr takes the player's
		// place while the player waits at _UnvisibleCube, then the player moves on when
		// BlueEmitter starts and again when the creature is released.
		Engine.Enter(creature, player);
		Assert.Equal(1, creature.Suspended);
		Assert.True(creature.creatureanime.IsPlaying("walk"));
		Until(() => creature.creaturecry.isPlaying);
		Assert.InRange(creature.crpos.position.x, 4.5f, 5.5f);
		Assert.True(creature.creatureanime.IsPlaying("hide"));
		AssertAt(creature.DeathPlyr, 5, 0, 0);
		AssertAt(player.transform, 0, -100, 0);
		Until(() => creature.BlueEmitter.emit);
		AssertAt(player.transform, 20, 0, 0);
		Until(() => creature.Suspended == 0);
		AssertAt(player.transform, 30, 0, 0);
		AssertAt(creature.crpos, 0, 0, 0);
		Assert.True(creature.creatureanime.IsPlaying("idle"));
		Assert.False(creature.BlueEmitter.emit);
	}

	[Fact]
	public void CreatureIgnoresThePlayerWhenSuspendedOrTotallyOff()
	{
		Collider player = Player();
		creature00 creature = BuildCreature(player);
		Engine.Step();
		creature.Suspended = 1;
		Engine.Enter(creature, player);
		creature.Suspended = 0;
		creature.TotallyOff = 1;
		Engine.Enter(creature, player);
		Engine.Run(1);
		AssertAt(player.transform, 5, 0, 0);
		Assert.True(creature.creatureanime.IsPlaying("idle"));
	}

	/// <summary>
	/// Filled by BuildBallScene; the other tests' local player hides this field.
	/// </summary>
	ballhyper hyper;

	Collider player;

	trashenc_trenoga1_forl3 bin;

	trashenc_trenoga1_forl3 bdt;

	/// <summary>
	/// bin stands at x 2 and bdt at x 0 with one player, then bdt's transform is moved to (7, 8, 9)
	/// through hyper.bdt; the robot gets its creature before Wire.
	/// </summary>
	void BuildBallScene()
	{
		player = Player();
		hyper = Make<ballhyper>();
		hyper.gameObject.AddComponent<AudioSource>();
		bin = Bin(player, 2);
		bdt = Bin(player, 0);
		creature00 creature = Wired<creature00>();
		yelrobotignite robot = Make<yelrobotignite>();
		robot.__l3_clip_creature_in = creature.transform;
		hyper.PlayerPos = player.transform;
		hyper.bin = bin.transform;
		hyper.bdt = bdt.transform;
		hyper.crtrigger = creature.transform;
		hyper.balltrigger0 = Engine.Wire(robot).transform;
		hyper.UpdCube = Wired<UPDATEcubeL3>().transform;
		Engine.Wire(hyper);
		Place(player.transform, 1, 0, 0);
		Place(hyper.spawnPoint, 0, -100, 0);
		Place(hyper.DepPath1, 20, 0, 0);
		Place(hyper.DepPath2, 30, 0, 0);
		Place(hyper.dim2, 11, 0, 0);
		Place(hyper.bdt, 7, 8, 9);
		Place(hyper.vedrokodakstatic, 4, 5, 6);
		Place(hyper.ball, 0, 1, 0);
		Engine.Step();
	}

	void HitWithTheBall()
	{
		// A new collider on an object with no ThirdPersonStatus; the wait ends once hyper.locked
		// is 0.
		Engine.Enter(hyper, new GameObject("ball").AddComponent<Collider>());
		Until(() => hyper.locked == 0);
	}

	[Fact]
	public void HyperballSendsThePlayerAlongTheDepartPath()
	{
		BuildBallScene();
		Engine.Enter(hyper, player);
		AssertAt(hyper.DeathPlyr, 1, 0, 0);
		AssertAt(player.transform, 20, 0, 0);
		Assert.True(hyper.BlueEmitter.emit);
		Assert.True(hyper.creaturecry.isPlaying);
		Assert.InRange(Until(() => !hyper.BlueEmitter.emit), 3.3f, 3.4f);
		AssertAt(player.transform, 30, 0, 0);
	}

	[Fact]
	public void BallSendsTheBinBackToItsStartCell()
	{
		BuildBallScene();
		// Two pushes take the bin from x 2 to 0; the ball then peaks at 27, lands at (0, 1, -66)
		// and returns the bin unturned to x 2, cell binx 7, biny 4.
		Push(bin, player, 0.5f, 0);
		Push(bin, player, 0.5f, 0);
		AssertAt(bin.transform, 0, 0, 0);
		float top = 0;
		Engine.Enter(hyper, new GameObject("ball").AddComponent<Collider>());
		Until(() =>
		{
			top = Math.Max(top, hyper.ball.position.y);
			return hyper.locked == 0;
		});
		Assert.Equal(27, top, 0.01f);
		AssertAt(hyper.ball, 0, 1, -66);
		AssertAt(bin.transform, 2, 0, 0);
		Assert.Equal(1, Math.Abs(bin.transform.rotation.w), 0.001f);
		Assert.Equal(7, bin.binx);
		Assert.Equal(4, bin.biny);
		Assert.True(hyper.audio.isPlaying);
	}

	[Fact]
	public void BallDropsTheBucketWhenTheBinStandsAtFourSix()
	{
		BuildBallScene();
		// After one push bdt and vedrokodakstatic are hidden; the hit plays vedrofall, returns
		// both to their placed points and leaves the bin suspended at x 0, binx 3.
		Push(bin, player, 0.5f, 0);
		AssertAt(hyper.bdt, 0, -100, 0);
		AssertAt(hyper.vedrokodakstatic, 0, -100, 0);
		HitWithTheBall();
		Assert.True(hyper.vedrokodakanime.IsPlaying("vedrofall"));
		AssertAt(bin.transform, 0, 0, 0);
		AssertAt(hyper.bdt, 7, 8, 9);
		AssertAt(hyper.vedrokodakstatic, 4, 5, 6);
		AssertAt(hyper.vedrokodakanimated, 0, -100, 0);
		Assert.Equal(3, bin.binx);
		Assert.Equal(1, bin.Suspended);
	}

	[Fact]
	public void BallOnTheCreatureStopsTheCreatureAndTheRobot()
	{
		BuildBallScene();
		// Pushes toward -x and -z put bdt in biny 7; the first hit sets IsBallOnCreature, and the
		// second stops the creature with TotallyOff and the robot with locked2.
		Push(bdt, player, 0.5f, 0);
		Push(bdt, player, 0, 0.5f);
		Assert.Equal(7, bdt.biny);
		HitWithTheBall();
		Assert.Equal(1, hyper.IsBallOnCreature);
		HitWithTheBall();
		creature00 creature = hyper.crtrigger.GetComponent<creature00>();
		Assert.True(hyper.creaturea.IsPlaying("yadro"));
		Assert.Equal(1, creature.Suspended);
		Assert.Equal(1, creature.TotallyOff);
		Assert.Equal(1, hyper.balltrigger0.GetComponent<yelrobotignite>().locked2);
	}

	[Fact]
	public void LevelThreeFinalShowsTheCodeASecondAfterThePlayerEnters()
	{
		finall3 final = Make<finall3>();
		final.gameObject.AddComponent<AudioSource>();
		Make<lev3guireal>().FinalPoint = final.transform;
		// ReachedFinal is expected about a second after entry; one more frame lets OnGUI draw the
		// code.
		Engine.Step();
		Engine.Enter(final, Player());
		Assert.InRange(Until(() => final.ReachedFinal == 1), 0.9f, 1.1f);
		Assert.True(final.audio.isPlaying);
		Engine.Step();
		Assert.Contains("Next Level Code is:\n3BM7XT\n\n(Click to continue)", Engine.Shown);
		ClickAt(0.75f, 0.6f);
		Assert.Equal(14, Application.loadedLevel);
		ClickAt(0.95f, 0.27f);
		Assert.Equal(14, Application.loadedLevel);
		ClickAt(0.95f, 0.1f);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void LevelThreeEndingLoadsItsLevelTwelveSecondsAfterTheFinal()
	{
		finall3 final = Make<finall3>();
		final.L3ETRUE = 1;
		Make<lev3eguireal>().FinalPoint = final.transform;
		Engine.Step();
		Engine.Enter(final, Player());
		Assert.InRange(Until(() => Application.loadedLevel == 22), 11.9f, 12.1f);
	}
}
