/*
 * Checks that intro switches, level buttons and end screens load the right level, and that the
 * main-menu backdrop animates. Each test adds components to new GameObjects, moves game time
 * forward with Engine.Run, Engine.Step or Until, and then reads Application.loadedLevel, which the
 * tests expect to be -1 before any load. Button tests also capture console output with Logged and
 * look in Engine.Shown for the loading text.
 */
using System;
using UnityEngine;
using Xunit;

// The intro switches, the skip and level buttons, the end screens and the main-menu backdrop.
public class SceneFlowTests : Scene
{
	[Theory]
	[InlineData(typeof(switch0), 24, 1)]
	[InlineData(typeof(switch1), 30, 2)]
	[InlineData(typeof(switch2), 14, 3)]
	[InlineData(typeof(switchEYE), 15, 23)]
	[InlineData(typeof(switchHT), 37, 21)]
	[InlineData(typeof(switchhead), 28, 16)]
	[InlineData(typeof(switchpw), 4, 24)]
	public void TimedSwitchLoadsItsLevelAfterItsDelay(Type switchType, float delay, int level)
	{
		// Running to 0.1 s before the delay and then 0.2 s more brackets the switch time. For
		// example, switch0 must not load at 23.9 s but must load level 1 by 24.1 s.
		new GameObject("switch").AddComponent(switchType);
		Engine.Run(delay - 0.1f);
		Assert.Equal(-1, Application.loadedLevel);
		Engine.Run(0.2f);
		Assert.Equal(level, Application.loadedLevel);
	}

	[Theory]
	[InlineData(typeof(StartMenuLevel12Button), 0.87f, 0.07f, 12, 0.972f)]
	[InlineData(typeof(StartMenuLevel13Button), 0.87f, 0.07f, 13, 0.972f)]
	[InlineData(typeof(StartMenuLevel17Button), 0.9f, 0.01f, 17, 0.968f)]
	[InlineData(typeof(StartMenuLevel18Button), 0.9f, 0.01f, 18, 0.968f)]
	[InlineData(typeof(StartMenuLevel19Button), 0.9f, 0.04f, 19, 0.968f)]
	[InlineData(typeof(StartMenuLevel26Button), 0.9f, 0.07f, 26, 0.968f)]
	[InlineData(typeof(StartMenuLevel27Button), 0.9f, 0.07f, 27, 0.964f)]
	[InlineData(typeof(StartMenuLevel28Button), 0.9f, 0.07f, 28, 0.967f)]
	[InlineData(typeof(StartMenuLevel32Button), 0.94f, 0.05f, 32, 0.97f)]
	[InlineData(typeof(StartMenuLevel33Button), 0.94f, 0.05f, 33, 0.97f)]
	[InlineData(typeof(StartMenuLevel40Button), 0.08f, 0.65f, 40, 0.2f)]
	[InlineData(typeof(StartMenuLevel42Button), 0.71f, 0.1f, 42, 0.828f)]
	[InlineData(typeof(LevelLoadButton5), 0.87f, 0.04f, 5, 0.972f)]
	[InlineData(typeof(LevelLoadButton6), 0.87f, 0.04f, 6, 0.972f)]
	[InlineData(typeof(LevelLoadButton8), 0.04f, 0.06f, 8, 0.116f)]
	[InlineData(typeof(LevelLoadButton9), 0.04f, 0.06f, 9, 0.116f)]
	[InlineData(typeof(LevelLoadButton11), 0.87f, 0.07f, 11, 0.972f)]
	[InlineData(typeof(EyeMenu), 0.9f, 0.07f, 23, 0.968f)]
	[InlineData(typeof(guihead), 0.92f, 0.02f, 16, 0.994f)]
	[InlineData(typeof(intropw), 0.92f, 0.02f, 24, 0.994f)]
	public void LevelButtonLoadsItsLevelOnAClickInsideIt(Type buttonType, float x, float y, int level, float right)
	{
		// x, y and right are fractions of the screen size; ClickAt multiplies them by Screen.width
		// and Screen.height and then steps one frame.
		new GameObject("menu").AddComponent(buttonType);
		// Just right of the button's right edge is outside it.
		Assert.Contains("StartMenuGUI : GUI Skin object missing!", Logged(() => ClickAt(right + 0.005f, y)));
		Assert.Equal(-1, Application.loadedLevel);
		Assert.DoesNotContain("Loading...", Engine.Shown);
		// Logged also captures the console output of the inside click, so none of it reaches the
		// real console.
		Logged(() => ClickAt(x, y));
		Assert.Equal(level, Application.loadedLevel);
		Assert.Contains("Loading...", Engine.Shown);
	}

	[Fact]
	public void EndScreensLoadTheirLevelAfterThePlayerEntersTheirTrigger()
	{
		// The end screen's CheckTime points at the trigger. Until measures from the moment the
		// player enters, so level 3 must load 7 s after entry, within 0.1 s.
		end3_ end3 = Make<end3_>();
		Make<EndScreenMenu>().CheckTime = end3.transform;
		Engine.Step();
		Engine.Enter(end3, Player());
		Assert.InRange(Until(() => Application.loadedLevel == 3), 6.9f, 7.1f);

		// Clearing the engine gives the second pair a fresh start, like a new test; level 31 must
		// load about 5 s after entry.
		Engine.Clear();
		endl5_1 endl5 = Make<endl5_1>();
		Make<endl5camera>().CheckTime = endl5.transform;
		Engine.Step();
		Engine.Enter(endl5, Player());
		Assert.InRange(Until(() => Application.loadedLevel == 31), 4.9f, 5.1f);
	}

	[Fact]
	public void EndScreenLoadsAtOnceOnAClickInIt()
	{
		// With no trigger entered, the screen centre and the far right edge are outside the
		// clickable area, and only the click at (0.6, 0.8) loads level 3.
		Make<EndScreenMenu>().CheckTime = Make<end3_>().transform;
		ClickAt(0.5f, 0.5f);
		Assert.Equal(-1, Application.loadedLevel);
		ClickAt(0.995f, 0.8f);
		Assert.Equal(-1, Application.loadedLevel);
		ClickAt(0.6f, 0.8f);
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void MainMenuBackdropFlashesTheLightCrossesAndFollowersWhileSomethingStays()
	{
		// The test reads FollowerA to FollowerC, dojcr1, dojcr2 and light1 straight after Wired,
		// so it relies on Engine.Wire to fill those fields.
		mainmenuupd menu = Wired<mainmenuupd>();
		Place(menu.FollowerA, 0, 5, 0);
		Place(menu.FollowerB, 0, 6, 0);
		Place(menu.FollowerC, 0, 7, 0);
		Place(menu.dojcr2, 0, 3, 0);
		// On the first frame, with nothing inside the trigger, the followers drop to y -100 and
		// dojcr2 to -9997, whatever heights were placed.
		Engine.Step();
		AssertAt(menu.FollowerA, 0, -100, 0);
		AssertAt(menu.FollowerB, 0, -100, 0);
		AssertAt(menu.FollowerC, 0, -100, 0);
		AssertAt(menu.dojcr1, 0.1f, 0.1f, 0);
		AssertAt(menu.dojcr2, 0, -9997, 0);

		// Once a collider is inside, the crosses swap places on alternate frames.
		Engine.Enter(menu, new GameObject("visitor").AddComponent<Collider>());
		Engine.Step();
		Assert.Equal(0.6171f, menu.light1.intensity);
		Engine.Step();
		AssertAt(menu.dojcr1, 0.2f, -9999.8f, 0);
		AssertAt(menu.dojcr2, 0.1f, 3.1f, 0);
		Engine.Step();
		AssertAt(menu.dojcr1, 0.1f, 0.1f, 0);
		AssertAt(menu.dojcr2, 0, -9997, 0);

		// Which followers stand at their start height, each time that changes.
		System.Collections.Generic.List<string> shown = new System.Collections.Generic.List<string> { "B" };
		// Holds the first game time at which light1's intensity is 0; -1 means it has not gone out
		// yet.
		float lightOff = -1;
		while (shown.Count < 31)
		{
			Engine.Step();
			if (lightOff < 0 && menu.light1.intensity == 0) lightOff = Time.time;
			// Note adds a state only when it changes, so the expected text gives five B turns,
			// then five C turns, then five A turns, each followed by an empty state, and ends with
			// B: 31 entries in all.
			Note(shown, (menu.FollowerA.position.y == 5 ? "A" : "") + (menu.FollowerB.position.y == 6 ? "B" : "") + (menu.FollowerC.position.y == 7 ? "C" : ""));
		}
		Assert.Equal("B,,B,,B,,B,,B,,C,,C,,C,,C,,C,,A,,A,,A,,A,,A,,B", string.Join(",", shown));
		// lightOff is the absolute Time.time, not the time since the visitor entered.
		Assert.InRange(lightOff, 3, 3.1f);
	}
}
