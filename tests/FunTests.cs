/*
 * Scripts the fun bar through Game.Run: the first-time tutorial and its skip, each dragged effect
 * icon, and drops away from the flame. It also covers the back-key exit prompt. Most tests read
 * order from the output, taking the text after a marker and checking what it does or does not
 * contain. One test calls ToolWindow's private rectangle check through reflection.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using Xunit;

public class FunTests
{
	// The fun bar opened, the first-time tutorial run to its drag prompt, and OK tapped (the flame relit).
	const string Ready = "wait 1\ntap 50 302\nwait 14\ntap 219 467\nwait 1\n";

	/// <summary>
	/// Returns the text from the first occurrence of marker; a missing marker makes IndexOf return
	/// -1 and Substring throw.
	/// </summary>
	static string After(string output, string marker) { return output.Substring(output.IndexOf(marker)); }

	[Fact]
	public void TheFirstFunTapRunsTheTutorialThenTheDragPromptRelightsTheFlame()
	{
		string output = Game.Run("wait 1\ntap 50 302\nwait 1.5\nobjects\nwait 3\nobjects\nwait 10\nshow\ntap 219 467\nwait 1\nobjects\n");
		Assert.Contains("fun_finger_prefab(Clone)", output);
		Assert.Contains("tutorial_rocket_prefab(Clone)", output);
		Assert.Contains("Button ToolSkin/51 (368,570,64,64)", output);
		// Either order is accepted inside a listing: the playing firework before the dark flame,
		// or the dark flame before the firework.
		Assert.Matches("firework_prefab\\(Clone\\)[^\n]*system=playing[^\n]*\n(.*\n)*final_FLAME[^\n]*emit=off|final_FLAME[^\n]*emit=off[^\n]*\n(.*\n)*firework_prefab\\(Clone\\)[^\n]*system=playing", output);
		Assert.Contains("DrawTexture MenuPage/prompt/drag_fun_prompt", output);
		Assert.Contains("emit=on", After(output, "drag_fun_prompt"));
	}

	[Fact]
	public void SkipEndsTheTutorialAtOnce()
	{
		string output = Game.Run("wait 1\ntap 50 302\nwait 2\ntap 400 602\nwait 1\nobjects\nwait 12\nshow\n");
		// The marker is the tap sound and vibration that begin the first listing after the skip,
		// so only what followed the skip is checked.
		string skipped = After(output, "[sound] Sounds/tap_sound_new\n[vibrate]\nCamera");
		Assert.DoesNotContain("fun_finger_prefab", skipped);
		Assert.DoesNotContain("firework_prefab", skipped);
		Assert.Contains("final_FLAME pos=(0.04, 7.75, 0) emit=on", skipped);
		Assert.DoesNotContain("drag_fun_prompt", skipped);
	}

	[Fact]
	public void TheRocketFiresTheFireworkAndTheFlameComesBackWhenItEnds()
	{
		string output = Game.Run(Ready + "drag 62 757 235 200 10\nwait 1.5\nobjects\nwait 13\nobjects\n");
		Assert.Contains("[sound] Sounds/rocket_soundN", output);
		Assert.Contains("[sound] Sounds/fireworks_soundN1", output);
		Assert.Matches("final_FLAME[^\n]*emit=off[^\n]*\n(.*\n)*firework_prefab\\(Clone\\)[^\n]*system=playing", output);
		// After the first playing firework, the later listing must show the flame lit again and no
		// firework object left.
		Assert.Contains("final_FLAME pos=(0.04, 7.75, 0) emit=on", After(output, "system=playing"));
		Assert.DoesNotContain("firework_prefab", After(output, "system=playing").Substring(10));
	}

	[Fact]
	public void PopcornPopsForEightSeconds()
	{
		string output = Game.Run(Ready + "drag 182 757 235 200 10\nwait 0.5\nobjects\nwait 8\nobjects\n");
		Assert.Contains("popcorn_prefab(Clone) pos=(0, 12.1, 0) rot=(270, 0, 0) system=playing", output);
		// More than 20 pop sounds over the eight-second wait show the popping repeats rather than
		// playing once.
		Assert.True(Regex.Matches(output, "popcorn_soundN").Count > 20);
		Assert.DoesNotContain("popcorn_prefab", After(output, "system=playing").Substring(10));
	}

	[Fact]
	public void TheDynamiteFuseBurnsDownThenItExplodesAndTheFlameComesBack()
	{
		string output = Game.Run(Ready + "drag 302 757 235 200 10\nwait 0.5\nobjects\nwait 2\nobjects\nwait 2\nobjects\n");
		Assert.Contains("[sound] Sounds/string_burn_soundN", output);
		Assert.Contains("dynamite_string(Clone) pos=(-3, 12.85, 60.43) scale=(-4.81, 1, 1)", output);
		string blast = After(output, "[sound] Sounds/blast_soundN");
		Assert.Contains("explosion2_dynamite(Clone) pos=(-5.5, 12.59, -0.16) emit=on", blast);
		Assert.DoesNotContain("dynamite_string", blast);
		Assert.Contains("final_FLAME pos=(0.04, 7.75, 0) emit=on", After(blast, "explosion2"));
	}

	[Fact]
	public void TheCigaretteSmokesItsTextureStepsAndAllIsGoneAfterSixSeconds()
	{
		string output = Game.Run(Ready + "drag 422 757 235 200 10\nwait 0.5\nobjects\nwait 6\nobjects\n");
		Assert.Contains("cigarette_prefab(Clone) pos=(-4.4, 13, 0) rot=(270, 4.72, 0) renderer=on texture=none offset=(0.9, 0)", output);
		Assert.Contains("cigarette_smoke(Clone) pos=(0, 13, 0) system=playing", output);
		// The first 20 characters are skipped because the marker itself contains `cigarette`;
		// anything named that later means an object survived the six seconds.
		Assert.DoesNotContain("cigarette", After(output, "cigarette_smoke").Substring(20));
	}

	[Fact]
	public void TheCandleFlameFollowsTheFingerStandsOnTheStandThenSmokes()
	{
		string output = Game.Run(Ready + "drag 470 740 170 740 10\ndrag 398 757 200 350 10\nwait 0.5\nobjects\nshow\nwait 4\nobjects\nwait 2.5\nobjects\n"
			+ "drag 398 757 400 500 10\nwait 0.5\nobjects\n");
		Assert.Contains("candle_flame(Clone) pos=(6.58, 6.54, 0)", output);
		Assert.Contains("DrawTexture LighterTextures/fun_effects/fun_icons/candle_stand (380,540,64,64)", output);
		Assert.Contains("candle_smoke(Clone)", output);
		Assert.Contains("final_FLAME pos=(0.04, 7.75, 0) emit=on", After(output, "candle_smoke"));
		// The last `Camera [MainCamera]` line starts the final listing, taken after the second
		// drag, where the candle flame must be gone.
		Assert.DoesNotContain("candle_flame", output.Substring(output.LastIndexOf("Camera [MainCamera]")));
	}

	[Theory]
	[InlineData("100 450")]
	[InlineData("178 200")]
	public void AnIconDroppedAwayFromTheFlameStartsNothing(string drop)
	{
		string output = Game.Run(Ready + "drag 62 757 " + drop + " 10\nwait 2\nobjects\n");
		Assert.DoesNotContain("rocket_soundN", output);
		// The flame must still be lit in the listing that follows the failed drop.
		Assert.Contains("final_FLAME pos=(0.04, 7.75, 0) emit=on", After(output, "[vibrate]\nCamera"));
	}

	[Theory]
	[InlineData(0, 0, 10, 10, 5, 5, 10, 10, true)]
	[InlineData(0, 0, 10, 10, 10, 10, 5, 5, true)]
	[InlineData(0, 0, 10, 10, 11, 0, 5, 5, false)]
	[InlineData(0, 0, 10, 10, 0, -6, 5, 5, false)]
	[InlineData(20, 20, 5, 5, 0, 0, 10, 10, false)]
	public void CollideCodeIsTheOverlapOfTwoRects(float x1, float y1, float w1, float h1, float x2, float y2, float w2, float h2, bool overlap)
	{
		// collideCode is a non-public instance method, so it is reached through reflection; the
		// integer InlineData arrive as the float parameters.
		MethodInfo collideCode = typeof(ToolWindow).GetMethod("collideCode", BindingFlags.Instance | BindingFlags.NonPublic);
		// Rows traced: (0,0,10,10) against (10,10,5,5) meets only at a corner and still counts.
		// Against (11,0,5,5) the gap is one unit on x; against (0,-6,5,5) the second rect spans -6
		// to -1 on y.
		Assert.Equal(overlap, collideCode.Invoke(new ToolWindow(), new object[] { x1, y1, w1, h1, x2, y2, w2, h2 }));
	}

	[Fact]
	public void TheBackKeyShowsTheExitPromptNoStaysAndYesShowsTheSplashAndQuits()
	{
		string output = Game.Run("wait 1\nkey escape\nwait 0.2\nshow\ntap 112 462\nwait 0.5\nshow\nkey escape\nwait 0.2\ntap 362 462\nwait 1.2\nshow\nobjects\nwait 2\nshow\n");
		Assert.Contains("DrawTexture MenuPage/prompt/exit_prompt (30,255,64,64)", output);
		// After the first vibration, from the No tap, the exit prompt must not be drawn again
		// before the next sound plays.
		string afterNo = After(output, "[vibrate]");
		Assert.DoesNotContain("exit_prompt", afterNo.Substring(0, afterNo.IndexOf("[sound]")));
		Assert.Contains("DrawTexture Splash (0,0,480,800)", output);
		Assert.Contains("ToolWindow(disabled) BlankPage", output);
		// Yes must end the run with the quit line as the last output.
		Assert.EndsWith("[quit]\n", output);
	}
}
