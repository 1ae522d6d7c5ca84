/*
 * Runs the level-five scripts through the simulated engine: the tank's three shots, the rocket,
 * the cloud, the level screens, the UPDATEcubeL5 cube, canheadl5 and L5planei. Plane builds a
 * collider whose object carries L5planei, and Something builds a bare collider. The first shot,
 * the rocket and the cloud are entered by Plane, while the second and third shots fire on a bare
 * collider. BuildLevel5 keeps the cube it creates in a field that later tests read, and lets each
 * test set flags before the cube is wired. Timings are checked as the span Until returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Level 5: the tank's shots, the rocket and the cloud, the level screens, the level's life and the camera head.
public class Level5Tests : Scene
{
	static Collider Plane()
	{
		GameObject plane = new GameObject("L5plane");
		plane.AddComponent<L5planei>();
		return plane.AddComponent<Collider>();
	}

	static Collider Something() => new GameObject("something").AddComponent<Collider>();

	[Fact]
	public void FirstShotFiresAtThePlaneAndSendsTheJudgeOn()
	{
		shot1script shot = Wired<shot1script>();
		// Each hidden part sits at its own height, so start-up's move 10000 down can be traced: 3
		// becomes -9997, 4 becomes -9996 and 6 becomes -9994.
		Place(shot.RocketY, 0, 3, 0);
		Place(shot.RocketPath, 0, 4, 0);
		Place(shot.RadarNext, 0, 6, 0);
		Place(shot.Jpath2, 14.9f, 0, 14.9f);
		Engine.Step();
		AssertAt(shot.RocketY, 0, -9997, 0);
		AssertAt(shot.RocketPath, 0, -9996, 0);
		AssertAt(shot.RadarNext, 0, -9994, 0);

		// The plane starts the shot1 animation and the mech sound. After about 2 s the rocket is
		// back at y 3 with its path shown, PathLight at 6.65 and the rocket sound playing. About
		// 3.5 s later block 1 explodes, the path light goes off and the path is hidden again.
		Engine.Enter(shot, Plane());
		Assert.True(shot.TankUp.IsPlaying("shot1"));
		Assert.True(shot.mech.isPlaying);
		Assert.InRange(Until(() => shot.RocketY.position.y == 3), 1.9f, 2.1f);
		AssertAt(shot.RocketPath, 0, 4, 0);
		Assert.Equal(6.65f, shot.PathLight.intensity);
		Assert.True(shot.RocketSound.isPlaying);
		Assert.InRange(Until(() => shot.block1expl.emit), 3.4f, 3.6f);
		Assert.Equal(0, shot.PathLight.intensity);
		AssertAt(shot.RocketPath, 0, -9996, 0);
		Assert.True(shot.block2a.IsPlaying("1stwaive"));
		Assert.True(shot.ExplSound.isPlaying);
		Until(() => shot.block1fire.emit);
		float turn = 0;
		// turn keeps the judge's largest z component during its walk, which must match a
		// 100-degree roll. The judge ends at Jpath2 once the radar sound starts.
		Until(() => { turn = Math.Max(turn, Math.Abs(shot.Judge.rotation.z)); return shot.RadarSound.isPlaying; });
		Assert.Equal(Quaternion.Euler(0, 0, 100).z, turn, 0.001f);
		AssertAt(shot.Judge, 14.9f, 0, 14.9f);
		AssertAt(shot.RadarNext, 0, 6, 0);
		Assert.True(shot.Judgeanime.IsPlaying("sstill2"));
	}

	[Fact]
	public void FirstShotWaitsForThePlane()
	{
		shot1script shot = Wired<shot1script>();
		Engine.Step();
		// The player alone never starts the shot: after 3 s neither the animation has played nor
		// Engaged has changed.
		Engine.Enter(shot, Player());
		Engine.Run(3);
		Assert.False(shot.TankUp.IsPlaying("shot1"));
		Assert.Equal(0, shot.Engaged);
	}

	[Fact]
	public void SecondShotBlastsBothBlocksAndShowsTheStone()
	{
		shot2script shot = Wired<shot2script>();
		Place(shot.Stone1, 0, 7, 0);
		Place(shot.Jpath2, 9.9f, 0, 0);
		Engine.Step();
		// Stone1, placed at y 7, is hidden at start at -9993.
		AssertAt(shot.Stone1, 0, -9993, 0);
		Engine.Enter(shot, Something());
		Assert.True(shot.TankUp.IsPlaying("shot2"));
		// Both blocks explode together about 5.65 s after entry, and the stone reappears with its
		// animation about 3.5 s later. This time the judge's turn reaches 170 degrees before it
		// stops at Jpath2.
		Assert.InRange(Until(() => shot.block2lexpl.emit && shot.block2rexpl.emit), 5.6f, 5.7f);
		Assert.InRange(Until(() => shot.Stone1.position.y == 7), 3.4f, 3.6f);
		Assert.True(shot.Stone1a.IsPlaying("Take 001"));
		float turn = 0;
		Until(() => { turn = Math.Max(turn, Math.Abs(shot.Judge.rotation.z)); return shot.RadarSound.isPlaying; });
		Assert.Equal(Quaternion.Euler(0, 0, 170).z, turn, 0.001f);
		AssertAt(shot.Judge, 9.9f, 0, 0);
	}

	/// <summary>
	/// The win and no-win tests both use this: planeHeight decides the outcome, and the steps up to
	/// the policedresser's demolition, about 10 s after winlight returns, are checked the same way
	/// in both cases.
	/// </summary>
	shot3script ThirdShot(float planeHeight)
	{
		shot3script shot = Wired<shot3script>();
		Place(shot.plane2, 0, planeHeight, 0);
		Place(shot.winlight, 0, 8, 0);
		Place(shot.Jpath2, 9.9f, 0, 0);
		// OtherSound1 is started here so that the win test can see it stopped.
		shot.OtherSound1.Play();
		Engine.Step();
		AssertAt(shot.winlight, 0, -9992, 0);
		Engine.Enter(shot, Something());
		Assert.True(shot.TankUp.IsPlaying("shot3"));
		Until(() => shot.winlight.position.y == 8);
		Assert.InRange(Until(() => shot.policedresser.IsPlaying("demolition")), 9.9f, 10.1f);
		return shot;
	}

	[Fact]
	public void ThirdShotWinsTheLevelWhileThePlaneIsUp()
	{
		shot3script shot = ThirdShot(0);
		// With plane2 at y 0 the shot wins. The judge is sent to y -10000 with a 60-degree roll,
		// the final sound plays and OtherSound1 stops.
		Assert.Equal(1, shot.FinalAchieved);
		Until(() => shot.Judge.position.y < 0);
		AssertAt(shot.Judge, 9.9f, -10000, 0);
		Assert.Equal(Quaternion.Euler(0, 0, 60).z, shot.Judge.rotation.z, 0.001f);
		Assert.True(shot.FinalSound.isPlaying);
		Assert.False(shot.OtherSound1.isPlaying);
	}

	[Fact]
	public void ThirdShotWinsNothingOnceThePlaneIsDown()
	{
		// plane2 already at -10000 counts as down, so FinalAchieved stays 0 and no final sound
		// plays.
		shot3script shot = ThirdShot(-10000);
		Assert.Equal(0, shot.FinalAchieved);
		Assert.False(shot.FinalSound.isPlaying);
	}

	/// <summary>
	/// Places the rocket at height and lets the plane hit it; the two tests show that only a height
	/// above 15 brings down the plane.
	/// </summary>
	rocketscript Rocket(float height)
	{
		rocketscript rocket = Make<rocketscript>();
		rocket.gameObject.AddComponent<AudioSource>();
		Engine.Wire(rocket);
		Place(rocket.transform, 0, height, 0);
		// Plane2 at (30, 40, 50) lets the hit test see PlaneParts take its place while Plane2
		// drops by 11000, since 40 - 11000 = -10960.
		Place(rocket.Plane2, 30, 40, 50);
		rocket.OtherSound.Play();
		Engine.Step();
		AssertAt(rocket.PlaneParts, 0, -10000, 0);
		Engine.Enter(rocket, Plane());
		return rocket;
	}

	[Fact]
	public void RocketAboveFifteenBlowsThePlaneUp()
	{
		rocketscript rocket = Rocket(20);
		AssertAt(rocket.PlaneParts, 30, 40, 50);
		AssertAt(rocket.Plane2, 30, -10960, 50);
		Assert.True(rocket.Expl.emit);
		Assert.True(rocket.PlanePartsAnime.IsPlaying("Take 001"));
		Assert.False(rocket.OtherSound.isPlaying);
		Assert.True(rocket.audio.isPlaying);
		// The explosion stops after about 1 s, and IsDead is set about 4 s after that.
		Assert.InRange(Until(() => !rocket.Expl.emit), 0.9f, 1.1f);
		Assert.InRange(Until(() => rocket.IsDead == 1), 3.9f, 4.1f);
	}

	[Fact]
	public void RocketAtFifteenOrBelowMisses()
	{
		rocketscript rocket = Rocket(15);
		AssertAt(rocket.PlaneParts, 0, -10000, 0);
		AssertAt(rocket.Plane2, 30, 40, 50);
		// At a height of exactly 15 nothing is swapped, and IsDead stays 0 even after 6 s.
		Engine.Run(6);
		Assert.Equal(0, rocket.IsDead);
	}

	[Fact]
	public void CloudShakesTheFlyingPlaneAndSetsItBack()
	{
		cloudscript cloud = Wired<cloudscript>();
		Place(cloud.Plane2, 1, 2, 3);
		Engine.Step();
		Engine.Enter(cloud, Plane());
		Assert.True(cloud.EngineSound.isPlaying);
		// Moving the plane to x 2 after entry and stepping twice leaves it at (1.5, 2, 2). About 1
		// s later the cloud disengages and sets the plane back at (1, 2, 3), where it was on
		// entry.
		Place(cloud.Plane2, 2, 2, 3);
		Engine.Step();
		Engine.Step();
		AssertAt(cloud.Plane2, 1.5f, 2, 2);
		Assert.InRange(Until(() => cloud.Engaged == 0), 0.9f, 1.1f);
		AssertAt(cloud.Plane2, 1, 2, 3);
	}

	[Fact]
	public void LevelFiveScreenShowsTheCodeOrTheDeath()
	{
		shot3script shot = Wired<shot3script>();
		rocketscript rocket = Wired<rocketscript>();
		// The screen watches two points: FinalPoint, the third shot, and DeadPoint, the rocket.
		lev5guireal screen = Make<lev5guireal>();
		screen.FinalPoint = shot.transform;
		screen.DeadPoint = rocket.transform;
		Engine.Step();
		Engine.Enter(shot, Something());
		// Once the shot wins, the next frame shows the code text, and a click at (0.7, 0.5) loads
		// level 30.
		Until(() => shot.FinalAchieved == 1);
		Engine.Step();
		Assert.Contains("Next Level Code is:\nTHEFT5\n\n(Click to proceed)", Engine.Shown);
		ClickAt(0.7f, 0.5f);
		Assert.Equal(30, Application.loadedLevel);

		// Engine.Clear empties the scene, so the same screen can be rebuilt with the rocket
		// killing the player instead.
		Engine.Clear();
		shot = Wired<shot3script>();
		rocket = Wired<rocketscript>();
		screen = Make<lev5guireal>();
		screen.FinalPoint = shot.transform;
		screen.DeadPoint = rocket.transform;
		// A height of 20 is above the rocket's threshold of 15, so the plane's hit sets IsDead.
		Place(rocket.transform, 0, 20, 0);
		Engine.Step();
		Engine.Enter(rocket, Plane());
		Until(() => rocket.IsDead == 1);
		Engine.Step();
		Assert.Contains("You died ( IN EXPLOSION )...\n\n(Click to proceed)", Engine.Shown);
		Assert.DoesNotContain("Next Level Code is:\nTHEFT5\n\n(Click to proceed)", Engine.Shown);
		// After death the centre click loads level 29. Of the two right-edge clicks, only the one
		// at x 0.97 loads level 3.
		ClickAt(0.7f, 0.5f);
		Assert.Equal(29, Application.loadedLevel);
		ClickAt(0.99f, 0.1f);
		Assert.Equal(29, Application.loadedLevel);
		ClickAt(0.97f, 0.1f);
		Assert.Equal(3, Application.loadedLevel);
	}

	UPDATEcubeL5 cube;

	/// <summary>
	/// set runs after FinalPoint is tied to a third shot but before Engine.Wire, so flags such as
	/// IsTankArrive are in place when the cube is wired. Start-up sinks Radar by 10000, from y 2 to
	/// -9998.
	/// </summary>
	void BuildLevel5(Action<UPDATEcubeL5> set)
	{
		cube = Make<UPDATEcubeL5>();
		cube.gameObject.AddComponent<AudioSource>();
		cube.FinalPoint = Wired<shot3script>().transform;
		set(cube);
		Engine.Wire(cube);
		// lev5eguireal reads the cube, and the tank test clicks on it.
		Make<lev5eguireal>().UpdateCube = cube.transform;
		Place(cube.Radar, 0, 2, 0);
		Engine.Step();
		AssertAt(cube.Radar, 0, -9998, 0);
	}

	[Fact]
	public void ArrivingTankEndsTheLevel()
	{
		BuildLevel5(c => c.IsTankArrive = 1);
		cube.TankSound.Play();
		// With IsTankArrive at 1, the tank sound stops about 13.3 s after entry and the cube's own
		// sound starts with Radar back at y 2. Level 29 loads about 10 s later.
		Engine.Enter(cube, Player());
		Assert.InRange(Until(() => !cube.TankSound.isPlaying), 13.2f, 13.4f);
		Assert.True(cube.audio.isPlaying);
		Assert.Equal(2, cube.Radar.position.y);
		Assert.InRange(Until(() => Application.loadedLevel == 29), 9.9f, 10.1f);
		Assert.Equal(1, cube.IsTankFinished);

		Engine.Clear();
		// Without the flag, a click at x 0.975 does nothing, and only the click at x 0.9 loads
		// level 29.
		BuildLevel5(c => { });
		ClickAt(0.975f, 0.2f);
		Assert.Equal(-1, Application.loadedLevel);
		ClickAt(0.9f, 0.2f);
		Assert.Equal(29, Application.loadedLevel);
	}

	[Fact]
	public void LevelFiveLivesWhileThePlayerStays()
	{
		BuildLevel5(c => { });
		// The Jpath points lay out the judge's walk: it must pass within 0.01 of Jpath2 and Jpath3
		// and end at Jpath4.
		Place(cube.Jpath2, 4.9f, 0, 0);
		Place(cube.Jpath3, 4.9f, 0, 4.9f);
		Place(cube.Jpath4, 14.8f, 0, 4.9f);
		Place(cube.wolf3, 0, 1, 0);
		Engine.Enter(cube, Player());
		Engine.Step();
		Assert.True(cube.PTrain.emit);
		List<string> radar = new List<string>(), wolf = new List<string>();
		float vent = 0, nearJpath2 = 100, nearJpath3 = 100, scary = 0, corner = 0;
		float ptrainOff = Until(() =>
		{
			// vent keeps the largest y component of the vent's rotation, which must match a
			// 29.9-degree turn. The radar's x is noted to two places and alternates between 0 and
			// 0.25 until PTrain stops about 5 s after entry.
			vent = Math.Max(vent, Math.Abs(cube.venttr.rotation.y));
			Note(radar, cube.Radar.position.x.ToString("0.00"));
			return !cube.PTrain.emit;
		});
		Assert.InRange(ptrainOff, 4.9f, 5.1f);
		Assert.Equal(Quaternion.Euler(0, 29.9f, 0).y, vent, 0.001f);
		Assert.Equal("0.00,0.25,0.00,0.25", string.Join(",", radar.Take(4)));
		Until(() =>
		{
			nearJpath2 = Math.Min(nearJpath2, Math.Abs(cube.Judge.position.x - 4.9f) + Math.Abs(cube.Judge.position.z));
			nearJpath3 = Math.Min(nearJpath3, Math.Abs(cube.Judge.position.x - 4.9f) + Math.Abs(cube.Judge.position.z - 4.9f));
			// corner records the judge's z rotation while it is between z 1 and 4, on the leg from
			// Jpath2 to Jpath3. It must match -20 degrees.
			if (cube.Judge.position.z > 1 && cube.Judge.position.z < 4) corner = cube.Judge.rotation.z;
			// wolf3 counts as top at about its placed height of 1. During the walk it is noted at
			// the top six times, scarydog first plays at WolfCycle 3, and the wolf ends at y
			// -9999.5.
			Note(wolf, cube.wolf3.position.y > 0.99f ? "top" : "");
			if (scary == 0 && cube.Judgeanime.IsPlaying("scarydog")) scary = cube.WolfCycle;
			return cube.RadarSound.isPlaying;
		});
		Assert.InRange(nearJpath2, 0, 0.01f);
		Assert.InRange(nearJpath3, 0, 0.01f);
		Assert.Equal(Quaternion.Euler(0, 0, -20).z, corner, 0.001f);
		AssertAt(cube.Judge, 14.8f, 0, 4.9f);
		Assert.Equal(6, wolf.Count(w => w == "top"));
		Assert.Equal(3, scary);
		AssertAt(cube.wolf3, 0, -9999.5f, 0);
		Assert.True(cube.Judgeanime.IsPlaying("sstill2"));
		Assert.Equal(2, cube.Radar.position.y);
	}

	void BuildFascistScene()
	{
		BuildLevel5(c => { });
		Place(cube.PlanePos, 2, 0, 0);
		Place(cube.vec1, 0, 12, 0);
		Place(cube.rocket, 0, -50, 0);
	}

	[Fact]
	public void FascistWalksToThePlaneAndFiresTheRocket()
	{
		BuildFascistScene();
		Engine.Enter(cube, Player());
		Until(() => cube.FascistAnime.IsPlaying("walk"));
		// Landing comes about 3.3 s after the walk starts, with the fascist at x 1. The cube's
		// sound then starts with the rocket at (1, 1, 0), and by the idle clip the rocket has
		// risen to y 18.
		Assert.InRange(Until(() => cube.FascistAnime.IsPlaying("land")), 3.2f, 3.5f);
		AssertAt(cube.Fascist, 1, 0, 0);
		Assert.InRange(Until(() => cube.audio.isPlaying), 3.3f, 3.4f);
		AssertAt(cube.rocket, 1, 1, 0);
		Until(() => cube.FascistAnime.IsPlaying("idle"));
		AssertAt(cube.rocket, 1, 18, 0);
	}

	[Fact]
	public void FascistStaysOnceTheLevelIsWon()
	{
		BuildFascistScene();
		shot3script shot = cube.FinalPoint.GetComponent<shot3script>();
		// Winning the third shot first keeps the fascist at the origin and the cube silent for 5
		// s.
		Engine.Enter(shot, Something());
		Until(() => shot.FinalAchieved == 1);
		Engine.Enter(cube, Player());
		Engine.Run(5);
		AssertAt(cube.Fascist, 0, 0, 0);
		Assert.False(cube.audio.isPlaying);
	}

	[Fact]
	public void PlayerWalksOrIdlesByItsMoveOverFiftyStays()
	{
		BuildLevel5(c => { });
		Engine.Enter(cube, Player());
		Until(() => cube.PlayerAnime.IsPlaying("walk"));
		Assert.InRange(Until(() => cube.PlayerAnime.IsPlaying("idle")), 1, 1.8f);
		// Standing still, the player goes from walk to idle within 1.8 s. Moving it by 1 switches
		// it back to walk within 1.8 s, on a looping clip.
		cube.Player.position += new Vector3(1, 0, 0);
		Assert.InRange(Until(() => cube.PlayerAnime.IsPlaying("walk")), 0, 1.8f);
		Assert.Equal(WrapMode.Loop, cube.PlayerAnime.wrapMode);
	}

	[Fact]
	public void CameraHeadFacesItsTargetAndThePlaneGainsHealth()
	{
		canheadl5 head = Wired<canheadl5>();
		Place(head.PlyrTrans, 10, 0, 0);
		Place(head.PlyrTrans2, 0, 10, 0);
		Place(head.PlyrTrans3, -6, 8, 0);
		Engine.Step();
		// Each target lies 10 from the origin, so a local x of 10 means the head's x axis points
		// at it. Setting MBehavior to 2 and then 3 switches the target to PlyrTrans2 and then
		// PlyrTrans3.
		Assert.Equal(10, head.CanH.InverseTransformPoint(head.PlyrTrans.position).x, 0.01f);
		head.MBehavior = 2;
		Engine.Step();
		Assert.Equal(10, head.CanH.InverseTransformPoint(head.PlyrTrans2.position).x, 0.01f);
		head.MBehavior = 3;
		Engine.Step();
		Assert.Equal(10, head.CanH.InverseTransformPoint(head.PlyrTrans3.position).x, 0.01f);

		L5planei plane = Make<L5planei>();
		// A new plane starts with health 6, and LevelCompleted raises it by one.
		Assert.Equal(6, plane.health);
		plane.LevelCompleted();
		Assert.Equal(7, plane.health);
	}
}
