/*
 * Checks UPDATEcubeL6 and the menu scripts that read it, plus the two bus-scene cubes. BuildLevel6
 * makes the player and the cube, gives the cube an audio source, a cables trigger and the player's
 * transform, and sets RoomLight to 1.313. It then lets the test set flags before one step and the
 * player's entry. Menu then points a menu script's FinalPoint at the cube. Most tests set a flag
 * to 2, follow the sequence it starts through positions, emitters, lights and clips, and check the
 * level it loads; some rebuild without the flag to check the menu's click.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Level 6 and chapter 5: the sequences that a scene starts with a flag on UPDATEcubeL6 and that its menu
// script reads, the elevator, the bound picture, the level's completion, its show and the bus scenes.
public class Level6Tests : Scene
{
	Collider player;

	UPDATEcubeL6 cube;

	void BuildLevel6(Action<UPDATEcubeL6> set)
	{
		player = Player();
		cube = Make<UPDATEcubeL6>();
		cube.gameObject.AddComponent<AudioSource>();
		cube.TriggerCables = Make<cables>().transform;
		cube.Plyr = player.transform;
		Engine.Wire(cube);
		// RoomLight starts at 1.313, the value the dimming sequences return to.
		cube.RoomLight.intensity = 1.313f;
		set(cube);
		Engine.Step();
		Engine.Enter(cube, player);
	}

	/// <summary>
	/// dynamic sets FinalPoint on whatever menu type is given; a type without that field fails only
	/// at run time.
	/// </summary>
	void Menu<T>() where T : MonoBehaviour => ((dynamic)Make<T>()).FinalPoint = cube.transform;

	[Fact]
	public void RoboSequenceLoadsItsLevel()
	{
		BuildLevel6(c => c.IsRobo = 2);
		Menu<StartMenuRobo>();
		// The robo sequence loads level 36 about 8.25 s in and leaves IsRobo at 3.
		Assert.InRange(Until(() => Application.loadedLevel == 36), 8.2f, 8.3f);
		Assert.Equal(3, cube.IsRobo);
	}

	[Fact]
	public void CableSequenceSparksAndLoadsItsLevel()
	{
		BuildLevel6(c => c.IsCable1 = 2);
		Menu<StartMenuGUIcable1>();
		// The cable sound and sparks start about 2 s in, and level 35 loads about 4 s later.
		Assert.InRange(Until(() => cube.Cable1Audio.isPlaying), 1.9f, 2.1f);
		Assert.True(cube.PScable1.emit);
		Assert.InRange(Until(() => Application.loadedLevel == 35), 3.9f, 4.1f);
	}

	[Fact]
	public void SecondCableShortensTheCableSequence()
	{
		// With IsCable2 also at 1, the cable-two menu loads level 38 about 5 s in.
		BuildLevel6(c => (c.IsCable1, c.IsCable2) = (2, 1));
		Menu<StartMenuGUIcable2>();
		Assert.InRange(Until(() => Application.loadedLevel == 38), 4.9f, 5.1f);
	}

	[Fact]
	public void RoboballSequenceDimsTheRoomAndLoadsItsLevel()
	{
		BuildLevel6(c => c.IsRoboballPos2 = 2);
		Menu<StartMenuRoboPos2>();
		// The ball hit sounds about 9 s in. The room dims to 0.2 some 4 s later and returns to
		// 1.313 4 s after that, and level 37 loads a second later.
		Assert.InRange(Until(() => cube.BALLHITAU.isPlaying), 8.9f, 9.1f);
		Assert.InRange(Until(() => cube.RoomLight.intensity == 0.2f), 3.9f, 4.1f);
		Assert.InRange(Until(() => cube.RoomLight.intensity == 1.313f), 3.9f, 4.1f);
		Assert.InRange(Until(() => Application.loadedLevel == 37), 0.9f, 1.1f);

		Engine.Clear();
		BuildLevel6(c => { });
		// Without the flag, the menu's click at (0.95, 0.1) loads level 37 at once.
		Menu<StartMenuRoboPos2>();
		ClickAt(0.95f, 0.1f);
		Assert.Equal(37, Application.loadedLevel);
	}

	[Fact]
	public void JudgeDownSequenceStopsTheRobotsAndSinksTheJudge()
	{
		BuildLevel6(c => c.IsJudgeDown = 2);
		cube.camjudgedown.clip = "judgedown";
		Menu<StartMenuJDown>();
		Assert.True(cube.RobotNearAnime.IsPlaying("idle"));
		// Both robots stop idling about 14 s in, and the explosion sound follows 3 s later. The
		// judge turns and sinks to y -36 about 7 s after that, the camera clip plays 4 s later,
		// and level 44 loads about 6 s after it.
		Assert.InRange(Until(() => !cube.RobotNearAnime.IsPlaying("idle")), 13.9f, 14.1f);
		Assert.False(cube.RobotFarAnime.IsPlaying("idle"));
		Assert.InRange(Until(() => cube.EXPLS.isPlaying), 2.9f, 3.1f);
		Assert.InRange(Until(() => cube.JTurn.position.y == -36), 6.8f, 7);
		// A w component that differs from 1 to three places means the judge has turned.
		Assert.NotEqual(1, Math.Abs(cube.JTurn.rotation.w), 3);
		Assert.InRange(Until(() => cube.camjudgedown.IsPlaying("judgedown")), 3.9f, 4.1f);
		Assert.InRange(Until(() => Application.loadedLevel == 44), 5.9f, 6.1f);
	}

	Transform[] Radios() => new[] { cube.radiot, cube.radiot1, cube.radiot2, cube.radiot3, cube.radiot4 };

	[Fact]
	public void VintSequenceBringsTheRadiosAndLoadsItsLevel()
	{
		BuildLevel6(c => c.IsVintVersion = 2);
		cube.bazooka.clip = "fire";
		Menu<StartMenuVint>();
		Transform[] radios = Radios();
		// All five radios start hidden at y -10000 and appear one at a time, the count going from
		// 0 to 5 before Radioexpl emits.
		Assert.All(radios, r => Assert.Equal(-10000, r.position.y));
		List<string> shown = new List<string>();
		float shake = 0;
		Until(() =>
		{
			Note(shown, radios.Count(r => r.position.y > -5000).ToString());
			// Once the last radio is shown, shake keeps the highest y of the first radio, which
			// must reach 0.45.
			if (cube.radiot4.position.y > -5000) shake = Math.Max(shake, cube.radiot.position.y);
			return cube.Radioexpl.emit;
		});
		Assert.Equal("0,1,2,3,4,5", string.Join(",", shown));
		Assert.Equal(0.45f, shake, 0.001f);
		// The bazooka fires about 9 s after the explosion and the vint turns. LastPicEmitter then
		// runs and has stopped by the time level 39 loads.
		Assert.InRange(Until(() => cube.bazooka.IsPlaying("fire")), 8.9f, 9.1f);
		Assert.NotEqual(1, Math.Abs(cube.vint.rotation.w), 3);
		Until(() => cube.LastPicEmitter.emit);
		Until(() => Application.loadedLevel == 39);
		Assert.False(cube.LastPicEmitter.emit);

		Engine.Clear();
		BuildLevel6(c => { });
		Menu<StartMenuVint>();
		ClickAt(0.95f, 0.1f);
		Assert.Equal(39, Application.loadedLevel);
	}

	[Fact]
	public void JudgeDownHoldsTheVintSequenceBack()
	{
		// IsJudgeDown at 3 holds the vint sequence back: after 50 s IsVintVersion is 1, the radios
		// stay near y 0, nothing explodes and no level loads.
		BuildLevel6(c => (c.IsVintVersion, c.IsJudgeDown) = (2, 3));
		Menu<StartMenuVint>();
		Engine.Run(50);
		Assert.Equal(1, cube.IsVintVersion);
		Assert.All(Radios(), r => Assert.InRange(r.position.y, -1, 1));
		Assert.False(cube.Radioexpl.emit);
		Assert.Equal(-1, Application.loadedLevel);
	}

	[Fact]
	public void BathTitlesRollAndLoadTheLastLevel()
	{
		BuildLevel6(c => (c.IsBathRoom, c.IsVZtitlesOn) = (1, 2));
		Menu<StartMenuBath>();
		// The keys list the first and last frame of each title group in the order the frames must
		// first appear.
		Dictionary<string, Transform> frames = new Dictionary<string, Transform>
		{
			["titles"] = cube.vztitles1, ["titles end"] = cube.vztitles18, ["second titles"] = cube.tvztitles1, ["second titles end"] = cube.tvztitles18,
			["last"] = cube.last4_1, ["last end"] = cube.last4_4, ["there"] = cube.there1, ["there end"] = cube.there2, ["after"] = cube.after1, ["after end"] = cube.after2,
		};
		Assert.All(frames.Values, f => Assert.Equal(-10000, f.position.y));
		List<string> seen = new List<string>();
		float rolled = 0;
		// The titles start about 23.35 s after entry.
		float start = Until(() => cube.vztitles1.position.y == 0);
		Assert.InRange(start, 23.3f, 23.4f);
		Until(() =>
		{
			// A name is added only the first time its frame rises above -5000, so seen records the
			// order of first appearance. Meanwhile TitlesRoot climbs to y 6, and IstVZtitlesOn
			// ends at 7 when level 41 loads.
			seen.AddRange(frames.Where(f => f.Value.position.y > -5000 && !seen.Contains(f.Key)).Select(f => f.Key));
			rolled = Math.Max(rolled, cube.TitlesRoot.position.y);
			return Application.loadedLevel == 41;
		});
		Assert.Equal(string.Join(",", frames.Keys), string.Join(",", seen));
		Assert.Equal(6, rolled, 0.01f);
		Assert.Equal(7, cube.IstVZtitlesOn);

		Engine.Clear();
		BuildLevel6(c => c.IsBathRoom = 1);
		Menu<StartMenuBath>();
		// Without IsVZtitlesOn, the click at x 0.98 does nothing, and only the one at x 0.9 loads
		// level 41.
		ClickAt(0.98f, 0.1f);
		Assert.Equal(-1, Application.loadedLevel);
		ClickAt(0.9f, 0.1f);
		Assert.Equal(41, Application.loadedLevel);
	}

	[Fact]
	public void BathCupEmitterCycles()
	{
		BuildLevel6(c => c.IsBathRoom = 2);
		// The cup emitter starts about 5.5 s in, stops 4.5 s later and starts again about 8.9 s
		// after that.
		Assert.InRange(Until(() => cube.BathCupEmitter.emit), 5.4f, 5.6f);
		Assert.InRange(Until(() => !cube.BathCupEmitter.emit), 4.4f, 4.6f);
		Assert.InRange(Until(() => cube.BathCupEmitter.emit), 8.8f, 9);
	}

	[Fact]
	public void ElevatorCarriesThePlayerThroughItsThreeStops()
	{
		BuildLevel6(c => { });
		// The stops are far apart, so the player's position tells which one it is at. Entering
		// sets ElevatorCycle to 1, and the player must reach stops one, two and three in that
		// order before the cycle returns to 0, ending at stop three.
		Place(cube.ElevatorStopOne, 0, 10, 0);
		Place(cube.ElevatorStopTwo, 10, 10, 0);
		Place(cube.ElevatorStopThree, 10, 0, 0);
		ElevatorEngaged elevator = Make<ElevatorEngaged>();
		elevator.UpdCube = cube.transform;
		Engine.Enter(elevator, player);
		Assert.Equal(1, cube.ElevatorCycle);
		Transform[] stops = { cube.ElevatorStopOne, cube.ElevatorStopTwo, cube.ElevatorStopThree };
		List<string> reached = new List<string>();
		Until(() =>
		{
			Note(reached, string.Concat(Enumerable.Range(0, 3).Where(i => stops[i].position.Equals(player.transform.position)).Select(i => i + 1)));
			return cube.ElevatorCycle == 0;
		});
		Assert.Equal("1,2,3", string.Join(",", reached.Where(r => r != "")));
		AssertAt(player.transform, 10, 0, 0);
	}

	[Fact]
	public void BoundPictureFollowsThePlayerUntilTheElevatorsThirdStop()
	{
		BuildLevel6(c => { });
		Place(cube.PicBinded, 5, 5, 5);
		PictureBinded picture = Make<PictureBinded>();
		picture.UpdCube = cube.transform;
		// Entering binds the picture, and it then moves with the player: a move of (1, 0, 2) takes
		// it from (5, 5, 5) to (6, 5, 7).
		Engine.Enter(picture, player);
		Assert.Equal(1, cube.IsPictureBinded);
		Engine.Run(0.2f);
		player.transform.position += new Vector3(1, 0, 2);
		Engine.Run(0.2f);
		AssertAt(cube.PicBinded, 6, 5, 7);

		// The stops share the player's x and z. When the ride ends, IsPictureBinded is 2 and the
		// picture sits at y 25, 20 above where it was; after that, moving the player no longer
		// moves it.
		Place(cube.ElevatorStopOne, 1, 10, 2);
		Place(cube.ElevatorStopTwo, 1, 15, 2);
		Place(cube.ElevatorStopThree, 1, 20, 2);
		ElevatorEngaged elevator = Make<ElevatorEngaged>();
		elevator.UpdCube = cube.transform;
		Engine.Enter(elevator, player);
		Until(() => cube.IsPictureBinded == 2);
		Assert.Equal(0, cube.ElevatorCycle);
		AssertAt(cube.PicBinded, 6, 25, 7);
		player.transform.position += new Vector3(0, 5, 0);
		Engine.Run(0.2f);
		AssertAt(cube.PicBinded, 6, 25, 7);
	}

	[Fact]
	public void LevelSixCompletesWithThePicturesInPlaceAndTheCables()
	{
		BuildLevel6(c => c.IsGameMode = 1);
		Menu<StartMenuGUIl6>();
		// Of the two right-edge clicks, the one at x 0.997 does nothing, and the one at x 0.98
		// loads level 3.
		ClickAt(0.997f, 0.05f);
		Assert.Equal(-1, Application.loadedLevel);
		ClickAt(0.98f, 0.05f);
		Assert.Equal(3, Application.loadedLevel);
		cables cable = cube.TriggerCables.GetComponent<cables>();
		// Entering the cube's own cables sets CablesIndicator. The room dims to 0.2 with both
		// pictures started, and the three lamp emitters come on about 2 s later. About 2 s after
		// that the light is back at 1.313 with the emitters off, and level 34 loads a second
		// later.
		Engine.Enter(cable, player);
		Assert.Equal(1, cable.CablesIndicator);
		Until(() => cube.RoomLight.intensity == 0.2f);
		Assert.Equal(1, cube.IsPicOneStarted);
		Assert.Equal(1, cube.IsPic2Started);
		Assert.InRange(Until(() => cube.LampEmitter1.emit && cube.LampEmitter2.emit && cube.LampEmitter3.emit), 1.9f, 2.1f);
		Assert.InRange(Until(() => cube.RoomLight.intensity == 1.313f), 1.9f, 2.1f);
		Assert.False(cube.LampEmitter1.emit);
		Assert.InRange(Until(() => Application.loadedLevel == 34), 0.9f, 1.1f);
		Assert.Equal(1, cube.IsLevelComplete);
	}

	[Fact]
	public void LevelSixNeverCompletesWithoutTheCablesOrOutsideGameMode()
	{
		BuildLevel6(c => c.IsGameMode = 1);
		// A cables object not tied to the cube leaves the level incomplete after 20 s. So does the
		// cube's own cables with IsGameMode unset, which also leaves the room light unchanged.
		Engine.Enter(Make<cables>(), Player());
		Engine.Run(20);
		Assert.Equal(0, cube.IsLevelComplete);

		Engine.Clear();
		BuildLevel6(c => { });
		Engine.Enter(cube.TriggerCables.GetComponent<cables>(), player);
		Engine.Run(20);
		Assert.Equal(0, cube.IsLevelComplete);
		Assert.Equal(1.313f, cube.RoomLight.intensity);
	}

	[Fact]
	public void LevelSixShowSwapsShadowsAndLightsTheRobots()
	{
		BuildLevel6(c =>
		{
			Place(c.HShadow1, 0, 1, 0);
			Place(c.HShadow2, 0, 2, 0);
		});
		Assert.True(cube.RobotNearAnime.IsPlaying("idle"));
		Assert.True(cube.RobotFarAnime.IsPlaying("idle"));
		// The robots' idle clips are set to play once rather than loop.
		Assert.Equal(WrapMode.Once, cube.RobotNearAnime["idle"].wrapMode);
		Assert.Equal(WrapMode.Once, cube.RobotFarAnime["idle"].wrapMode);
		List<string> shadows = new List<string>();
		float bright = 0, dim = 0;
		Watch(30, () =>
		{
			// Each entry lists which shadows are above y 0. From the second entry on, they take
			// turns: 2, 1, 2, 1.
			Note(shadows, (cube.HShadow1.position.y > 0 ? "1" : "") + (cube.HShadow2.position.y > 0 ? "2" : ""));
			if (bright == 0 && cube.Robot1Light1.intensity == 2.76f) bright = Time.time;
			if (bright > 0 && dim == 0 && cube.Robot2Light2.intensity == 1) dim = Time.time;
		});
		Assert.Equal("2,1,2,1,2,1", string.Join(",", shadows.Skip(1).Take(6)));
		Assert.InRange(bright, 1.9f, 2.2f);
		// Robot1Light1 reaches 2.76 about 2 s in, and Robot2Light2 reaches 1 about 23.35 s after
		// that.
		Assert.InRange(dim - bright, 23.3f, 23.4f);
	}

	[Fact]
	public void BusScenesRunToTheirEndAndLoadTheNextLevel()
	{
		UPDATEcubebusandcity city = Make<UPDATEcubebusandcity>();
		// IsLevelComplete at 2 starts the bus-and-city run: the flag reads 1 after one step and 3
		// once level 43 loads. The bus-down cube likewise ends at 3 when level 3 loads.
		city.IsLevelComplete = 2;
		Make<StartMenuBusAndCity>().FinalPoint = city.transform;
		Engine.Enter(city, Player());
		Engine.Step();
		Assert.Equal(1, city.IsLevelComplete);
		Until(() => Application.loadedLevel == 43);
		Assert.Equal(3, city.IsLevelComplete);

		Engine.Clear();
		UPDATEcubebusdown down = Make<UPDATEcubebusdown>();
		down.IsLevelComplete = 2;
		Make<StartMenuBusDown>().FinalPoint = down.transform;
		Engine.Enter(down, Player());
		Until(() => Application.loadedLevel == 3);
		Assert.Equal(3, down.IsLevelComplete);
	}
}
