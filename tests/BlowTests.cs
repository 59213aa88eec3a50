/*
 * Checks which microphone sounds put the lighter's flame out. It does this end to end through
 * Game.Run with scripted `mic` commands, and also by calling blow2 directly in the test process on
 * generated noise.
 */
using System;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class BlowTests
{
	/// <summary>
	/// Opens and confirms the blow prompt and lists the objects, so every run has a lit flame
	/// before the sound plays.
	/// </summary>
	const string Listening = "wait 1\ntap 424 302\nwait 0.3\nshow\ntap 219 467\nwait 1\nshow\nobjects\n";

	[Theory]
	[InlineData("noise 1", true)]
	[InlineData("tone 1000 0.5", true)]
	[InlineData("tone 500 0.5", false)]
	[InlineData("tone 300 0.5", false)]
	[InlineData("tone 200 0.5", false)]
	[InlineData("noise 0.2", false)]
	public void BlowingAtTheMicrophonePutsTheFlameOutByTheFrequencyRule(string sound, bool goesOut)
	{
		string output = Game.Run(Listening + "mic " + sound + "\nwait 2\nobjects\nshow\n");
		Assert.Contains("DrawTexture MenuPage/prompt/blow_prompt", output);
		Assert.Contains("Button ToolSkin/0 (392,270,64,64)", output);
		// Only output after the first lit flame counts; if no `emit=on` line appears, IndexOf
		// gives -1 and Substring throws.
		string after = output.Substring(output.IndexOf("emit=on"));
		Assert.Equal(goesOut, after.Contains("final_FLAME pos=(0.04, 7.75, 0) emit=off"));
		Assert.Equal(goesOut, output.Contains("[ad] full ad 101 asked"));
		Assert.Equal(goesOut, after.Contains("Button ToolSkin/38 (392,270,64,64)"));
	}

	[Fact]
	public void TappingTheBlowButtonAgainStopsTheListening()
	{
		string output = Game.Run(Listening + "tap 424 302\nmic noise 1\nwait 2\nobjects\n");
		Assert.DoesNotContain("[ad] full ad 101", output);
		Assert.Matches("emit=on[^\n]*\n(.*\n)*final_FLAME[^\n]*emit=on", output);
	}

	[Theory]
	[InlineData(1.0f, false)]
	[InlineData(0.2f, true)]
	public void Blow2PutsTheFlameOutWhenTheMeanOfTheSpectrumIsAbove0038(float noiseLevel, bool keepsBurning)
	{
		System.Random random = new System.Random(3);
		// Box-Muller normal samples scaled by noiseLevel; 1 - NextDouble keeps the log argument
		// above zero, and seed 3 makes each run hear the same samples.
		Microphone.Hears = t => noiseLevel * (float)(Math.Sqrt(-2 * Math.Log(1 - random.NextDouble())) * Math.Cos(2 * Math.PI * random.NextDouble()));
		GameObject listener = new GameObject("listener");
		listener.AddComponent<AudioSource>();
		flame.flame_bool = true;
		listener.AddComponent<blow2>().startMic();
		// Hears is static, so it is cleared before the assertion to keep this noise from reaching
		// any later test in the same process.
		Microphone.Hears = null;
		Assert.Equal(keepsBurning, flame.flame_bool);
	}
}
