/*
 * Covers the torch screen and the engrave screen through Game.Run. The engrave tests count fire
 * objects in the object listings: after the tutorial, after drawing and after six seconds. They
 * also check that the edit area and the open slider block drawing, what the size slider sets, and
 * what the redraw reload does.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class ScreensTests
{
	// The engrave screen after its tutorial is skipped.
	const string Engrave = "wait 1\ntap 50 392\nwait 1\ntap 392 692\nwait 0.5\n";

	/// <summary>
	/// Counts the fire objects tagged engrave in a piece of listing output.
	/// </summary>
	static int Fires(string objects) { return Regex.Matches(objects, @"prefab\(Clone\) \[engrave\]").Count; }

	[Fact]
	public void TheTorchButtonTurnsTheTorchOnAndOffAndTheBackKeyReleasesTheCameraAndReturns()
	{
		string torch = "wait 1\ntap 424 392\nwait 0.5\nshow\ntap 122 277\nwait 0.5\n";
		// The second visit leaves by the back key while the torch is still on, which must also
		// turn it off.
		string output = Game.Run(torch + "tap 122 277\nwait 0.5\nkey escape\nwait 0.5\n" + torch + "key escape\nwait 0.5\n");
		Assert.Contains("[level] FlashLight\nButton ToolSkin/11 (90,245,64,64)", output);
		Assert.DoesNotContain("[exception]", output);
		Assert.Equal(new[] { "on", "off", "on", "off" }, Regex.Matches(output, @"\[torch\] (\w+)").Cast<Match>().Select(m => m.Groups[1].Value));
		Assert.EndsWith("[level] ToolWindow\n[billing] init: no purchases\n", output);
	}

	[Fact]
	public void TheEngraveTutorialRunsItsFingerAndCubesLeaveFire()
	{
		string output = Game.Run("wait 1\ntap 50 392\nwait 1\nobjects\nwait 14\nshow\n");
		Assert.Contains("[level] Engrave", output);
		Assert.Contains("finger_prefab(Clone)", output);
		Assert.Contains("cube1_prefab(Clone)", output);
		Assert.True(Fires(output) > 10);
		// The tutorial's button must be gone after the last Engrave1 line.
		Assert.DoesNotContain("Button ToolSkin/51", output.Substring(output.LastIndexOf("Engrave1")));
	}

	[Fact]
	public void DrawingLeavesFireThatGoesAfterSixSeconds()
	{
		string output = Game.Run(Engrave + "objects\ndrag 100 300 300 500 10\nwait 0.2\nobjects\nwait 6\nobjects\n");
		// Each listing begins with the camera line, so part 0 is the output before the first
		// listing and parts 1 to 3 are the three listings.
		string[] listings = output.Split("Camera [MainCamera]");
		Assert.Equal(0, Fires(listings[1]));
		// The 10-step drag is expected to leave exactly 11 fires; six seconds later none remain.
		Assert.Equal(11, Fires(listings[2]));
		Assert.Equal(0, Fires(listings[3]));
		Assert.Contains("[sound] Sounds/string_burn_soundN", listings[2]);
	}

	[Theory]
	[InlineData("", "drag 420 110 440 70 3", false)]
	[InlineData("", "drag 420 400 440 500 3", true)]
	[InlineData("tap 432 92\nwait 0.3\n", "drag 420 400 440 500 3", false)]
	public void TheEditAreaAndTheShownSliderDoNotDraw(string edit, string drag, bool draws)
	{
		string output = Game.Run(Engrave + edit + drag + "\nwait 0.2\nobjects\n");
		// Only the last listing counts. A drag in the top edit area never draws, and once the
		// slider is shown, the drag that draws in the second row draws nothing.
		Assert.Equal(draws, Fires(output.Substring(output.LastIndexOf("Camera [MainCamera]"))) > 0);
	}

	[Theory]
	[InlineData("tap 445 430", "3.5")]
	[InlineData("drag 445 400 445 760 5", "2")]
	[InlineData("drag 445 400 445 100 5", "5")]
	public void TheSizeSliderSetsTheSizeOfNewFireBetween2And5(string slide, string size)
	{
		string output = Game.Run(Engrave + "tap 432 92\nwait 0.3\n" + slide + "\nwait 0.2\ndrag 100 300 200 400 3\nwait 0.2\nobjects\n");
		Assert.Matches(@"prefab\(Clone\) \[engrave\][^\n]*startSize=" + size + " ", output);
	}

	[Theory]
	[InlineData(Engrave)]
	[InlineData("wait 1\ntap 50 392\nwait 1\n")]
	public void RedrawReloadsEngraveWithoutTheTutorialAndTheBackKeyReturns(string engrave)
	{
		string output = Game.Run(engrave + "tap 432 92\nwait 0.3\ntap 342 94\nwait 0.5\nshow\nobjects\ndrag 100 300 300 500 10\nwait 0.2\nobjects\nkey escape\nwait 0.3\n");
		// Only output after the last Engrave load, the reloaded scene, is checked.
		string reloaded = output.Substring(output.LastIndexOf("[level] Engrave"));
		Assert.DoesNotContain("ToolSkin/51", reloaded);
		Assert.DoesNotContain("finger_prefab", reloaded);
		Assert.True(Fires(reloaded) > 0);
		Assert.Contains("[level] ToolWindow", reloaded);
	}
}
