/*
 * Covers the main lighter screen through Game.Run. It checks side buttons sliding in, choosing
 * lighter types and skins, each type's light and put-out gestures, and the 180-second timeout. It
 * also checks the cap shake, tilt lean and flicker, and flame colour. The Flame helper reads the
 * nth flame state from the object listings, in print order. The HSB sector test runs in the test
 * process.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MainScreenTests
{
	/// <summary>
	/// TypeBar opens the lighter type bar; Scrolled drags that bar sideways to reach the later
	/// types.
	/// </summary>
	const string TypeBar = "wait 1\ntap 50 122\nwait 1\n", Scrolled = "drag 400 740 100 740 10\n";

	static string Flame(string output, int n)
	{
		// Returns "on" or "off" for the nth flame line; ElementAt throws if fewer than n + 1 such
		// lines were printed.
		return Regex.Matches(output, "final_FLAME[^\n]*emit=(on|off)").Cast<Match>().ElementAt(n).Groups[1].Value;
	}

	[Fact]
	public void MainScreenStartsAndItsSideButtonsSlideIn()
	{
		Assert.DoesNotContain("Button ToolSkin/38 (392,270,64,64)", Game.Run("wait 0.1\nshow\n"));
		string output = Game.Run("wait 1\nshow\nobjects\n");
		Assert.Contains("Button ToolSkin/38 (392,270,64,64)", output);
		Assert.Contains("Button ToolSkin/3 (18,90,64,64)", output);
		Assert.Contains("cap_p(Clone) [cap]", output);
		Assert.DoesNotContain("[exception]", output);
	}

	[Fact]
	public void TappingALighterTypeRelaysThePartsAndSetsTheirTextures()
	{
		string output = Game.Run(TypeBar + "tap 272 750\nwait 0.5\nshow\nobjects\n");
		Assert.Contains("DrawTexture LighterTextures/L_select (223.5,712,64,64)", output);
		Assert.Contains("trigger3 [start1] pos=(0.15, 8.01, 4.65)", output);
		Assert.Contains("mid pos=(0.13, 9.76, 9.4) scale=(0.3, 1, 0.2) renderer=on texture=Lighter3/mid", output);
		Assert.DoesNotContain("cap_p(Clone)", output);
	}

	[Fact]
	public void TheSkinBarScrollsAndTheTappedSkinGoesOnTheFoot()
	{
		string output = Game.Run("wait 1\ntap 50 212\nwait 1\ndrag 400 740 100 740 10\ntap 300 750\nwait 0.2\nshow\nobjects\n");
		Assert.Contains("ScrollView (600, 0)", output);
		Assert.Contains("texture=Lighter1/skins_folder/sk_11", output);
	}

	[Theory]
	[InlineData(0, "", "drag 246 247 246 200 3\ndrag 340 260 340 300 5", "drag 246 230 246 277 3")]
	[InlineData(1, "tap 172 750", "drag 288 261 288 220 3\ndrag 360 280 360 320 5", "drag 288 245 288 290 3")]
	[InlineData(2, "tap 272 750", "drag 247 297 300 297 5", "drag 247 297 200 297 5")]
	[InlineData(3, "tap 372 750", "drag 100 252 150 252 5", "drag 122 252 170 252 5")]
	[InlineData(4, "tap 460 750", "drag 257 267 257 220 3\ndrag 332 270 332 310 5", "drag 257 250 257 295 3")]
	[InlineData(5, Scrolled + "tap 34 750", "drag 250 321 250 280 5", "drag 250 258 250 300 5")]
	[InlineData(6, Scrolled + "tap 134 750", "tap 250 331", "tap 250 331")]
	[InlineData(7, Scrolled + "tap 234 750", "drag 380 350 420 350 5", "drag 380 350 340 350 5")]
	[InlineData(8, Scrolled + "tap 334 750", "drag 225 260 265 260 5", "drag 225 260 185 260 5")]
	[InlineData(9, Scrolled + "tap 434 750", "drag 436 312 436 350 5", "drag 436 370 436 330 5")]
	public void EachLighterLightsAndGoesOutByItsGesture(int type, string select, string light, string putOut)
	{
		string output = Game.Run(TypeBar + select + "\nwait 0.5\n" + light + "\nwait 0.5\nobjects\n" + putOut + "\nwait 0.5\nobjects\n");
		Assert.Equal("on", Flame(output, 0));
		Assert.Equal("off", Flame(output, 1));
		Assert.DoesNotContain("[exception]", output);
		// Only the first type is also checked for spark particles, a count of at least one.
		if (type == 0)
			Assert.Matches("spark [^\n]*particles=[1-9]", output);
	}

	[Fact]
	public void RollingTheWheelTooSlowlyDoesNotLight()
	{
		// The same downward drag that lights the first type in other tests is spread over 200
		// steps here instead of 5, so it is too slow.
		Assert.Equal("off", Flame(Game.Run("wait 1\ndrag 340 260 340 300 200\nwait 0.5\nobjects\n"), 0));
	}

	[Fact]
	public void AFlameLeftAloneGoesOutAfter180Seconds()
	{
		// The flame must be on after 179 seconds and off by 180.5, once 1.5 more seconds have
		// passed.
		string output = Game.Run("wait 1\ndrag 340 260 340 300 5\nwait 179\nobjects\nwait 1.5\nobjects\n");
		Assert.Equal("on", Flame(output, 0));
		Assert.Equal("off", Flame(output, 1));
	}

	[Fact]
	public void ShakingLeftOpensTheFlipCapAndShakingRightClosesItAndPutsTheFlameOut()
	{
		string output = Game.Run("wait 1\ntilt -2 0 0\nwait 1\nobjects\ntilt 0 0 -1\nwait 1\ndrag 340 260 340 300 5\nwait 0.3\nobjects\ntilt 2 0 0\nwait 1\nobjects\n");
		Assert.Contains("[sound] Sounds/Open_lighter_soundN", output);
		Assert.Matches("cap_p\\(Clone\\) [^\n]*rot=\\(0, 0, 130\\)", output);
		Assert.Equal("on", Flame(output, 1));
		Assert.Equal("off", Flame(output, 2));
		string closed = output.Substring(output.LastIndexOf("cap_p"));
		// In the last cap listing line, the absence of any rotation value means the cap is back
		// closed.
		Assert.DoesNotContain("rot=", closed.Substring(0, closed.IndexOf('\n')));
	}

	[Fact]
	public void TheFlameLeansWithTiltAndFlickersAfterASidewaysSwipe()
	{
		string output = Game.Run("wait 1\ntilt 0.5 0 0\nwait 0.2\ndrag 100 500 300 500 5\nwait 0.1\nobjects\nwait 0.2\nobjects\nwait 2\nobjects\n");
		// Collects the first force component from each flame line, one per listing, in order.
		string[] forces = Regex.Matches(output, @"final_FLAME[^\n]*force=\(([-\d.]+),").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
		Assert.Contains("rotationAxis=(0, 0, -1.5)", output);
		// A negative product means the first two forces point opposite ways, the flicker; by the
		// third listing the force is back to 0.
		Assert.True(float.Parse(forces[0]) * float.Parse(forces[1]) < 0, string.Join(" ", forces));
		Assert.Equal("0", forces[2]);
	}

	[Theory]
	[InlineData("-0.8", 8)]
	[InlineData("0.8", 8)]
	[InlineData("0.3", 6)]
	public void AStrongTiltHoldsTheFlameVelocityAt8AGentleOneLowersItTo6(string tilt, float velocity)
	{
		string output = Game.Run("wait 1\ntilt " + tilt + " 0 0\nwait 1\nobjects\n");
		float y = float.Parse(Regex.Match(output, @"final_FLAME[^\n]*velocity=\(0, ([-\d.]+), 0\)").Groups[1].Value);
		// Allows 0.34 either side of the expected vertical velocity.
		Assert.InRange(y, velocity - 0.34f, velocity + 0.34f);
	}

	[Fact]
	public void TheFlameColourFollowsTheSliderExceptBetween210And280()
	{
		string output = Game.Run("wait 1\ntap 424 212\nwait 1\ntap 137 750\nwait 0.2\nobjects\ntap 340 750\nwait 0.2\nobjects\n");
		// Both slider taps must give the same green tint, so two matching lit-flame lines are
		// needed.
		Assert.Equal(2, Regex.Matches(output, @"final_FLAME[^\n]*emit=on[^\n]*tint=RGBA\(0.338, 1, 0, 1\)").Count);
	}

	[Theory]
	[InlineData(0, 1, 0, 0)]
	[InlineData(60, 1, 1, 0)]
	[InlineData(120, 0, 1, 0)]
	[InlineData(180, 0, 1, 1)]
	[InlineData(240, 0, 0, 1)]
	[InlineData(300, 1, 0, 1)]
	[InlineData(330, 1, 0, 0.5f)]
	public void HueSectorsOfHSBColor(float hue, float r, float g, float b)
	{
		Color c = HSBColor.FromColor(new Color(1, 1, 1, 1), hue).ToColor();
		// Channels are rounded to two places before comparing; for example hue 330 is expected to
		// give (1, 0, 0.5), halfway through the last sector.
		Assert.Equal(new[] { r, g, b }, new[] { c.r, c.g, c.b }.Select(v => (float)System.Math.Round(v, 2)));
	}
}
