/*
 * Drives the level-four scene scripts through the simulated engine and checks what they do to
 * positions, flags, animations, sounds and the loaded level. BuildLevel4 creates the player and a
 * wired UPDATEcubeL4, places its mobile and hidden points, and enters the player into the cube.
 * Ball and Bed hang balls and beds on that cube's transform, so they only work after BuildLevel4
 * has run. The player and cube fields are state shared by the helpers, and each build overwrites
 * them. Timed checks compare the span Until returns with narrow ranges around the scripted delays.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Level 4: balls carried to the beds, the robot, the hyperball, the bed platforms, the show and the finals.
public class Level4Tests : Scene
{
	Collider player;

	UPDATEcubeL4 cube;

	void BuildLevel4()
	{
		player = Player();
		cube = Wired<UPDATEcubeL4>();
		Make<lev4guireal>().FinalPoint = cube.transform;
		Place(cube.PlayerMobile, 1, 0, 0);
		// Things sent away end at this height of -100: the picked-up ball keeps its x and drops to
		// y -100, and the parked mobile player goes to (0, -100, 0).
		Place(cube.targetPoint, 0, -100, 0);
		// One step before the player enters, so the wired scripts have taken their start positions
		// when the trigger fires.
		Engine.Step();
		Engine.Enter(cube, player);
	}

	ballcontr Ball(int number)
	{
		ballcontr ball = Make<ballcontr>();
		ball.UpdCube = cube.transform;
		ball.ThisBall = number;
		Engine.Wire(ball);
		// Each ball starts at x equal to its number, which keeps the balls apart and lets a
		// position in an assertion tell which ball moved.
		Place(ball.ballc, number, 0, 0);
		return ball;
	}

	T Bed<T>(float x) where T : MonoBehaviour
	{
		// dynamic lets one helper set the same-named fields on four unrelated bed types; a type
		// that lacks one of them fails only at run time.
		dynamic bed = Make<T>();
		bed.UpdCube = cube.transform;
		bed.ball1 = cube.ball1;
		bed.ball3 = cube.ball3;
		bed.ball4 = cube.ball4;
		bed.ball5 = cube.ball5;
		Engine.Wire((T)bed);
		// A dropped ball lands 2 units left of this point, so a bed at x 10 shows its ball at x 8,
		// as the first test checks.
		bed.ballpos.position = new Vector3(x, 0, 0);
		return bed;
	}

	// The player, mobile, takes the ball and carries it into the bed's trigger.
	void Carry(ballcontr ball, MonoBehaviour bed)
	{
		Engine.Enter(ball, player);
		// The pick-up switches the cube out of mobile mode only after this short run, as the first
		// test shows, so the bed is entered only afterwards.
		Engine.Run(0.1f);
		Engine.Enter(bed, player);
		Engine.Run(0.1f);
	}

	[Fact]
	public void FourBallsOnTheBedsCompleteTheLevel()
	{
		BuildLevel4();
		// A click on the right edge at y 0.3 loads nothing and leaves the level at -1; only the
		// click at y 0.1 loads level 3.
		ClickAt(0.95f, 0.3f);
		Assert.Equal(-1, Application.loadedLevel);
		ClickAt(0.95f, 0.1f);
		Assert.Equal(3, Application.loadedLevel);
		ballcontr first = Ball(1);
		// Picking up ball 1 sets the carried count to the ball's number and hides the ball at y
		// -100.
		Engine.Enter(first, player);
		Assert.Equal(1, cube.numofcarriedball);
		AssertAt(first.ballc, 1, -100, 0);
		Engine.Run(0.1f);
		// After a tenth of a second the cube leaves mobile mode: the carrying player stands where
		// the mobile one was, and the mobile one is parked.
		Assert.Equal(0, cube.IsMobile);
		AssertAt(cube.Player, 1, 0, 0);
		AssertAt(cube.PlayerMobile, 0, -100, 0);
		// The carried ball is shown 7 units above the player.
		AssertAt(cube.ball1, 1, 7, 0);
		bedtrigger bed = Bed<bedtrigger>(10);
		Engine.Enter(bed, player);
		// Dropping moves the ball to the bed's ball position less 2 in x and 1 up, resets the
		// carried count to -1 and sets cp4busy; mobile mode returns a tenth of a second later.
		AssertAt(cube.ball1, 8, 1, 0);
		Assert.Equal(-1, cube.numofcarriedball);
		Assert.Equal(1, cube.cp4busy);
		Engine.Run(0.1f);
		Assert.Equal(1, cube.IsMobile);
		AssertAt(cube.PlayerMobile, 1, 0, 0);

		// The other three beds take balls 3, 4 and 5, and each bed type puts its ball at its own
		// height: 1, 0 and 0.5.
		Carry(Ball(3), Bed<bedtrigger1>(20));
		Carry(Ball(4), Bed<bedtrigger2>(30));
		Carry(Ball(5), Bed<bedtrigger3>(40));
		AssertAt(cube.ball3, 18, 1, 0);
		AssertAt(cube.ball4, 28, 0, 0);
		AssertAt(cube.ball5, 38, 0.5f, 0);
		// Each filled bed sets one busy flag, so a sum of 4 means that all four beds hold a ball.
		Assert.Equal(4, cube.cp1busy + cube.cp2busy + cube.cp3busy + cube.cp4busy);
		// About five seconds after the fourth ball, scene 20 loads and CompleteCode reads 1.
		Assert.InRange(Until(() => Application.loadedLevel == 20), 4.8f, 5.1f);
		Assert.Equal(1, cube.CompleteCode);
	}

	[Fact]
	public void BedTakesOneCarriedBallAndThreeBedsDoNotComplete()
	{
		BuildLevel4();
		bedtrigger bed = Bed<bedtrigger>(10);
		// Entering the bed without a carried ball leaves it disengaged and sets no busy flag.
		Engine.Enter(bed, player);
		Assert.Equal(0, bed.Engaged);
		Assert.Equal(0, cube.cp4busy);
		Carry(Ball(1), bed);
		// A second ball on the same bed is refused: the count reads 3 afterwards, and ball 3 stays
		// carried 8 units above the player at x 1.
		Carry(Ball(3), bed);
		Assert.Equal(3, cube.numofcarriedball);
		AssertAt(cube.ball3, 1, 8, 0);

		// Two more beds take balls 4 and 5, so three beds are filled in all, and even after ten
		// seconds that neither completes the level nor loads scene 20.
		Carry(Ball(4), Bed<bedtrigger1>(20));
		Carry(Ball(5), Bed<bedtrigger2>(30));
		Engine.Run(10);
		Assert.Equal(0, cube.CompleteCode);
		Assert.NotEqual(20, Application.loadedLevel);
	}

	[Fact]
	public void RobotBringsTheFifthBall()
	{
		cube = Wired<UPDATEcubeL4>();
		yelignitel4 robot = Make<yelignitel4>();
		robot.UpdCube = cube.transform;
		Engine.Wire(robot);
		// Start-up hides the ball at Unvis's position, from (5, 5, 5) to (0, -100, 0).
		Place(robot.ball, 5, 5, 5);
		Place(robot.Unvis, 0, -100, 0);
		Engine.Step();
		AssertAt(robot.ball, 0, -100, 0);
		Engine.Enter(robot, Player());
		// On entry the robot walks. It switches to podkat after about 0.65 s, by then at (-1, 0,
		// -3). About 4.5 s later the ball animation plays with the ball back in place, and cp5busy
		// is set about 4 s after that while the robot walks again. The robot ends idle at the
		// origin.
		Assert.True(robot.RobotWalkAnimation.IsPlaying("walk"));
		Assert.InRange(Until(() => robot.RobotWalkAnimation.IsPlaying("podkat")), 0.6f, 0.7f);
		AssertAt(robot.yrobot, -1, 0, -3);
		Assert.InRange(Until(() => robot.ballanime.IsPlaying("ballanime")), 4.4f, 4.6f);
		AssertAt(robot.ball, 5, 5, 5);
		Assert.InRange(Until(() => cube.cp5busy == 1), 3.9f, 4.1f);
		Assert.True(robot.RobotWalkAnimation.IsPlaying("walk"));
		Until(() => robot.RobotWalkAnimation.IsPlaying("idle"));
		AssertAt(robot.yrobot, 0, 0, 0);
	}

	ballhyperl4 BuildHyperball()
	{
		BuildLevel4();
		ballhyperl4 hyper = Make<ballhyperl4>();
		// The AudioSource gives hyper.audio something to play, which the two hyperball tests
		// check.
		hyper.gameObject.AddComponent<AudioSource>();
		hyper.UpdCube = cube.transform;
		hyper.PlayerPos = cube.Player;
		hyper.PlayerPosMobile = cube.PlayerMobile;
		Engine.Wire(hyper);
		Place(hyper.DepPath1, 20, 0, 0);
		Place(hyper.Sucks, 5, 5, 5);
		Place(hyper.ResetPoint, 0, -50, 0);
		Engine.Step();
		// Start-up moves the sucker to the reset point at y -50.
		AssertAt(hyper.Sucks, 0, -50, 0);
		return hyper;
	}

	[Fact]
	public void HyperballSendsTheMobilePlayerAwayAndShowsTheSucker()
	{
		ballhyperl4 hyper = BuildHyperball();
		// A mobile player hitting the hyperball is sent to DepPath1 at x 20 with sound, and
		// DeathPlyr moves to (1, 0, 0). The sucker shows at its place for about 7 s before it
		// returns to y -50.
		Engine.Enter(hyper, player);
		AssertAt(hyper.DeathPlyr, 1, 0, 0);
		AssertAt(cube.PlayerMobile, 20, 0, 0);
		Assert.True(hyper.audio.isPlaying);
		AssertAt(hyper.Sucks, 5, 5, 5);
		Assert.InRange(Until(() => hyper.Sucks.position.y == -50), 6.9f, 7.1f);
	}

	[Fact]
	public void HyperballSendsTheCarryingPlayerAwaySilently()
	{
		// When the player carries a ball, the carrying player is the one sent to DepPath1. The
		// mobile one stays parked, and no sound plays.
		ballhyperl4 hyper = BuildHyperball();
		Engine.Enter(Ball(1), player);
		Engine.Run(0.1f);
		Engine.Enter(hyper, player);
		AssertAt(hyper.DeathPlyr, 1, 0, 0);
		AssertAt(cube.Player, 20, 0, 0);
		AssertAt(cube.PlayerMobile, 0, -100, 0);
		Assert.False(hyper.audio.isPlaying);
	}

	[Fact]
	public void BedPlatformsTakeTurnsWithTheBedAnimation()
	{
		// Start-up parks the second platform. About 2.5 s after entry fromsidetoside plays with
		// only the first platform shown. About 16 s later legs plays and the platforms swap. Tyaga
		// follows after about 6 s, and some 3 s later the first platform is back and the second is
		// parked again.
		UPDATEcubeL4_bed1cb bed = Wired<UPDATEcubeL4_bed1cb>();
		Place(bed.FirstPlatform, 1, 0, 0);
		Place(bed.SecondPlatform, 2, 0, 0);
		Place(bed.ResetPoint, 0, -100, 0);
		Engine.Step();
		AssertAt(bed.SecondPlatform, 0, -100, 0);
		Engine.Enter(bed, Player());
		Assert.InRange(Until(() => bed.BedAnimation.IsPlaying("fromsidetoside")), 2.4f, 2.6f);
		AssertAt(bed.FirstPlatform, 1, 0, 0);
		AssertAt(bed.SecondPlatform, 0, -100, 0);
		Assert.InRange(Until(() => bed.BedAnimation.IsPlaying("legs")), 15.9f, 16.1f);
		AssertAt(bed.FirstPlatform, 0, -100, 0);
		AssertAt(bed.SecondPlatform, 2, 0, 0);
		Assert.InRange(Until(() => bed.BedAnimation.IsPlaying("tyaga")), 5.9f, 6.1f);
		Assert.InRange(Until(() => bed.FirstPlatform.position.x == 1), 2.9f, 3.1f);
		AssertAt(bed.SecondPlatform, 0, -100, 0);
	}

	[Fact]
	public void LevelFourShowRunsWhileThePlayerStays()
	{
		player = Player();
		cube = Wired<UPDATEcubeL4>();
		Transform[] points = { cube.coachpoint1, cube.coachpoint2, cube.coachpoint3, cube.coachpoint4, cube.coachpoint5 };
		// Each group is spaced so that a position alone tells which point an object is at: coach
		// points 100 apart on x, scr points at heights 1 to 3, depl points at z 1 to 4, and path
		// points 10 apart on x.
		for (int i = 0; i < 5; i++) Place(points[i], 100 * (i + 1), 10, 10);
		Place(cube.coach, 500, 10, 10);
		Transform[] scr = { cube.scr1, cube.scr2, cube.scr3 };
		for (int i = 0; i < 3; i++) Place(scr[i], 0, i + 1, 0);
		Transform[] depl = { cube.depl1, cube.depl2, cube.depl3, cube.depl4 };
		for (int i = 0; i < 4; i++) Place(depl[i], 0, 0, i + 1);
		Transform[] path = { cube.path1, cube.path2, cube.path3, cube.path4 };
		for (int i = 0; i < 4; i++) Place(path[i], 10 * i, 0, 0);
		Place(cube.landingTransform, 100, 5, 0);
		Place(cube.targetPoint, 0, -100, 0);
		Engine.Step();
		Engine.Enter(cube, player);
		List<string> coach = new List<string>(), shaking = new List<string>(), bed = new List<string>(), deployed = new List<string>(), lights = new List<string>(), heli = new List<string>();
		float shown = 0, dropped = 0, dropX = 0, red = 0, turn = 0;
		Watch(30, () =>
		{
			turn = Math.Max(turn, Math.Abs(cube.landingTransform.rotation.z));
			// The coach is recorded as the nearest of the five coach points, numbered from 1. It
			// starts at point 5 because it is placed at x 500.
			Note(coach, (Enumerable.Range(0, 5).OrderBy(i => Math.Abs(points[i].position.x - cube.coach.position.x)).First() + 1).ToString());
			// A scr point counts as shaking while it is above y 0, so each entry lists which of
			// the three are raised.
			Note(shaking, string.Concat(Enumerable.Range(0, 3).Where(i => scr[i].position.y > 0).Select(i => i + 1)));
			Note(bed, new[] { "legs", "fromsidetoside", "tyaga" }.FirstOrDefault(cube.bed1.IsPlaying));
			Note(deployed, string.Concat(Enumerable.Range(0, 4).Where(i => depl[i].position.y == 0).Select(i => i + 1)));
			Note(lights, (cube.dp3Light1.intensity > 0 ? "1" : "") + (cube.dp3Light2.intensity > 0 ? "2" : "") + (cube.dp3Light4.intensity > 0 ? "4" : ""));
			Note(heli, (cube.helipl1.intensity > 0 ? "1" : "") + (cube.helipl2.intensity > 0 ? "2" : ""));
			// shown is the first time the landing point is at its placed height of 5, expected 2.4
			// to 3 s in. dropped is the first time it reaches y -95, 100 lower, and dropX keeps
			// its x at that moment.
			if (shown == 0 && cube.landingTransform.position.y == 5) shown = Time.time;
			if (shown > 0 && dropped == 0 && cube.landingTransform.position.y == -95) (dropped, dropX) = (Time.time, cube.landingTransform.position.x);
			if (dropped > 0 && red == 0 && cube.EmitterRed.emit) red = Time.time;
			// While the emitter runs, red holds its start time. When emission stops, red becomes
			// 100 plus the run time: a start at 20 and a stop at 22 give 102. Because the result
			// is above 100, no later frame changes it, and the check of about 102 means about 2 s
			// of emission.
			if (red > 0 && red < 100 && !cube.EmitterRed.emit) red = 100 + Time.time - red;
		});
		// The coach visits the points in the order 5, 2, 4, 1, 3 and then comes back to 5.
		Assert.Equal("5,2,4,1,3,5", string.Join(",", coach.Take(6)));
		Assert.Equal("1,2,3,1,2,3", string.Join(",", shaking.Where(s => s != "").Take(6)));
		Assert.Equal(",legs,fromsidetoside,tyaga,legs", string.Join(",", bed));
		Assert.Equal("1,2,3,4,1,2,3,4", string.Join(",", deployed.Where(d => d != "").Take(8)));
		Assert.Equal("1,2,4,1,2,4", string.Join(",", lights.Where(l => l != "").Take(6)));
		Assert.Equal("1,2,1,2", string.Join(",", heli.Where(h => h != "").Take(4)));
		Assert.InRange(shown, 2.4f, 3);
		Assert.InRange(dropped - shown, 8.2f, 8.4f);
		// A dropX of 125.1875 is 25.1875 past the landing point's placed x of 100.
		Assert.Equal(125.1875f, dropX, 0.01f);
		// turn keeps the largest z component seen during the run, which must equal that of a
		// 90-degree roll about z.
		Assert.Equal(Quaternion.Euler(0, 0, 90).z, turn, 0.001f);
		Assert.InRange(red, 101.9f, 102.1f);
	}

	[Fact]
	public void CameraHeadAimsAtTheMobileOrTheCarryingPlayer()
	{
		BuildLevel4();
		canheadl4 head = Make<canheadl4>();
		head.UpdCube = cube.transform;
		Engine.Wire(head);
		// Both targets are 10 from the origin, so a local y of -10 means the head's -y axis points
		// straight at the target: at PlyrTrans while the player is mobile, and at PlyrTrans2 after
		// the pick-up.
		Place(head.PlyrTrans, 10, 0, 0);
		Place(head.PlyrTrans2, 0, 10, 0);
		Engine.Step();
		Assert.Equal(-10, head.CanH.InverseTransformPoint(head.PlyrTrans.position).y, 0.01f);
		Engine.Enter(Ball(1), player);
		Engine.Run(0.1f);
		Assert.Equal(-10, head.CanH.InverseTransformPoint(head.PlyrTrans2.position).y, 0.01f);
	}

	[Fact]
	public void LevelFourSFinalOpensTwelveSecondsAfterThePlayerArrives()
	{
		player = Player();
		finall4 final = Wired<finall4>();
		final.gameObject.AddComponent<AudioSource>();
		cube = Make<UPDATEcubeL4>();
		cube.gameObject.AddComponent<AudioSource>();
		// With NUMBER at 2, the cube sets NUMBER to 696 once the player has stayed about 12 s,
		// which the test waits for.
		cube.NUMBER = 2;
		cube.FinalPoint = final.transform;
		Engine.Wire(cube);
		Make<lev4sguireal>().FinalPoint = final.transform;
		cube.light1.intensity = 1;
		Place(cube.sucksgreen, 0, 5, 0);
		final.OtherSound1.Play();
		final.OtherSound2.Play();
		Engine.Step();
		// Start-up turns light1 off and sinks sucksgreen by 100, from y 5 to -95.
		Assert.Equal(0, cube.light1.intensity);
		AssertAt(cube.sucksgreen, 0, -95, 0);
		// Before the cube's wait has run, reaching the final does not mark it reached.
		Engine.Enter(final, player);
		Assert.Equal(0, final.ReachedFinal);

		Engine.Enter(cube, player);
		// About 12 s after entry, the cube's sound plays, sucksgreen is back at y 5, and
		// suckerdown has sunk to y -100.
		Assert.InRange(Until(() => cube.NUMBER == 696), 11.9f, 12.1f);
		Assert.True(cube.audio.isPlaying);
		AssertAt(cube.sucksgreen, 0, 5, 0);
		Assert.Equal(-100, cube.suckerdown.position.y, 0.01f);
		Engine.Step();
		// One frame later light1 is at 1.69. A frame after that the final is ready, and the light
		// goes off again about a second later.
		Assert.Equal(1.69f, cube.light1.intensity);
		Engine.Step();
		Assert.Equal(1, final.Ready);
		Assert.InRange(Until(() => cube.light1.intensity == 0), 0.9f, 1.1f);
		// The 12 s wait runs once, however many frames the player stays: the sucker sinks 100 once.
		Assert.Equal(-100, cube.suckerdown.position.y, 0.01f);

		// Reaching the final now marks it reached, stops the two other sounds and plays its own.
		// The next frame shows the code screen, and its click loads level 25.
		Engine.Enter(final, player);
		Assert.Equal(1, final.ReachedFinal);
		Assert.False(final.OtherSound1.isPlaying);
		Assert.False(final.OtherSound2.isPlaying);
		Assert.True(final.audio.isPlaying);
		Engine.Step();
		Assert.Contains("Next Level Code is:\nSTN40C\n\n(Click to continue)", Engine.Shown);
		ClickAt(0.75f, 0.6f);
		Assert.Equal(25, Application.loadedLevel);
	}
}
