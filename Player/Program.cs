// The start program: does the host's part of the Unity player. It loads a scene, runs the frames, and turns
// typed commands (one a line, '#' starts a comment) into touches, keys, tilt and microphone sound.
//   dotnet run --project Player [-- SCENE] [--data FOLDER]
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Fixed seed, so "mic noise" feeds the same sample sequence on every run of the same commands.
	/// </summary>
	static readonly System.Random noise = new System.Random(7);

	/// <summary>
	/// Calls input with frame index 0 to count - 1, one engine frame each, and stops early once the
	/// engine sets quit.
	/// </summary>
	static void Frames(int count, Func<int, FrameInput> input)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame(input(i));
	}

	static FrameInput Touch(TouchPhase phase, float x, float y)
	{
		return new FrameInput { phase = phase, position = new Vector2(x, y) };
	}

	/// <summary>
	/// Rounds to whole frames at the fixed step: 0.5 s gives 15 frames, while 0.01 s gives 0.
	/// </summary>
	static int FramesOf(float seconds) { return (int)Math.Round(seconds / Engine.FrameTime); }

	static float Gaussian()
	{
		// Box–Muller transform giving a standard normal value; 1 - NextDouble lies in (0, 1], so
		// the logarithm never gets 0.
		return (float)(Math.Sqrt(-2 * Math.Log(1 - noise.NextDouble())) * Math.Cos(2 * Math.PI * noise.NextDouble()));
	}

	/// <summary>
	/// n[k] is word k read as a number (0 where it is not one); a missing argument throws
	/// IndexOutOfRangeException, which Main reports as a bad command.
	/// </summary>
	static void Run(string[] c, float[] n)
	{
		switch (c[0])
		{
			case "scene":
				Application.LoadLevel(c[1]);
				Frames(1, i => new FrameInput());
				break;
			case "tap":
				Frames(1, i => Touch(TouchPhase.Began, n[1], n[2]));
				Frames(1, i => Touch(TouchPhase.Ended, n[1], n[2]));
				break;
			case "drag":
				// Ten Moved frames unless a sixth word sets the count; "drag 0 0 100 50" moves
				// through (10, 5), (20, 10) … (100, 50) before Ended.
				int steps = c.Length > 5 ? (int)n[5] : 10;
				Frames(1, i => Touch(TouchPhase.Began, n[1], n[2]));
				Frames(steps, i => Touch(TouchPhase.Moved, n[1] + (n[3] - n[1]) * (i + 1) / steps, n[2] + (n[4] - n[2]) * (i + 1) / steps));
				Frames(1, i => Touch(TouchPhase.Ended, n[3], n[4]));
				break;
			case "hold":
				Frames(1, i => Touch(TouchPhase.Began, n[1], n[2]));
				// "hold 50 50 1" gives 30 Stationary frames between Began and Ended.
				Frames(FramesOf(n[3]), i => Touch(TouchPhase.Stationary, n[1], n[2]));
				Frames(1, i => Touch(TouchPhase.Ended, n[1], n[2]));
				break;
			case "key":
				KeyCode key = c[1] == "escape" ? KeyCode.Escape : KeyCode.None;
				Frames(1, i => new FrameInput { keyDown = key });
				Frames(1, i => new FrameInput { keyUp = key });
				break;
			case "type":
				// The words are rejoined with single spaces, so runs of spaces become one and text
				// after '#' is lost.
				string text = string.Join(" ", c.Skip(1));
				Frames(1, i => new FrameInput { typed = text });
				break;
			case "tilt":
				Input.acceleration = new Vector3(n[1], n[2], n[3]);
				break;
			case "mic":
				// "mic tone 440 0.5" gives a 440 Hz sine of amplitude 0.5 (1 without the fourth
				// word), "mic noise 0.2" gives noise scaled by 0.2, and any other second word
				// gives silence.
				float level = c[1] == "tone" ? (c.Length > 3 ? n[3] : 1) : c[1] == "noise" ? n[2] : 0;
				if (c[1] == "tone")
					Microphone.Hears = t => level * (float)Math.Sin(2 * Math.PI * n[2] * t);
				else if (c[1] == "noise")
					Microphone.Hears = t => level * Gaussian();
				else
					Microphone.Hears = null;
				break;
			case "wait":
				Frames(FramesOf(n[1]), i => new FrameInput());
				break;
			case "show":
				foreach (string item in GUI.Drawn)
					Console.WriteLine(item);
				break;
			case "objects":
				foreach (GameObject go in Engine.Objects)
					if (go.activeInHierarchy)
						Console.WriteLine(Describe(go));
				break;
			case "prefs":
				foreach (var entry in PlayerPrefs.Entries)
					Console.WriteLine(entry.Key + " = " + entry.Value.Substring(2));
				break;
			default:
				Console.WriteLine("? unknown command: " + c[0]);
				break;
		}
	}

	static string Describe(GameObject go)
	{
		string line = go.name + (go.tag == "Untagged" ? "" : " [" + go.tag + "]") + " pos=" + go.transform.position;
		if (go.transform.localScale != new Vector3(1, 1, 1))
			line += " scale=" + go.transform.localScale;
		if (go.transform.eulerAngles != Vector3.zero)
			line += " rot=" + go.transform.eulerAngles;
		BoxCollider box = go.GetComponent<BoxCollider>();
		if (box != null && UnityEngine.Camera.main != null)
		{
			Vector3 low = UnityEngine.Camera.main.WorldToScreenPoint(go.transform.position + box.center - box.size * 0.5f);
			Vector3 high = UnityEngine.Camera.main.WorldToScreenPoint(go.transform.position + box.center + box.size * 0.5f);
			// The box's corners in screen pixels, with y turned to count from the top: at
			// Screen.height 480, a box spanning screen y 100 to 140 gives a rect at y 340 with
			// height 40. Scale and rotation are ignored.
			line += " touch=" + new Rect(low.x, Screen.height - high.y, high.x - low.x, high.y - low.y);
		}
		foreach (Component c in go.GetComponents(typeof(Component)))
		{
			// The first matching type wins, so a ParticleRenderer is reported as a renderer.
			if (c is Renderer)
			{
				Renderer r = (Renderer)c;
				line += " renderer=" + (r.enabled ? "on" : "off");
				if (r.sharedMaterial != null)
					line += " texture=" + (r.sharedMaterial.mainTexture == null ? "none" : r.sharedMaterial.mainTexture.name)
						+ (r.sharedMaterial.mainTextureOffset.x != 0 ? " offset=" + r.sharedMaterial.mainTextureOffset : "")
						+ (r.sharedMaterial.HasColor("_TintColor") ? " tint=" + r.sharedMaterial.GetColor("_TintColor") : "");
			}
			else if (c is ParticleEmitter)
			{
				ParticleEmitter e = (ParticleEmitter)c;
				line += " emit=" + (e.emit ? "on" : "off") + " particles=" + e.particleCount + " velocity=" + e.localVelocity;
			}
			else if (c is ParticleAnimator)
				line += " force=" + ((ParticleAnimator)c).force + " rotationAxis=" + ((ParticleAnimator)c).localRotationAxis;
			else if (c is ParticleSystem)
			{
				ParticleSystem s = (ParticleSystem)c;
				line += " system=" + (s.isPlaying ? "playing" : "stopped") + " particles=" + s.particleCount + " startSize=" + s.startSize.ToString("0.##");
			}
			else if (c is Light)
				line += " light=" + (((Light)c).enabled ? "on" : "off");
			else if (c is MonoBehaviour)
				line += " " + c.GetType().Name + (((MonoBehaviour)c).enabled ? "" : "(disabled)");
		}
		return line;
	}

	static int Main(string[] args)
	{
		// This makes numbers formatted on this thread, such as the "0.##" sizes, use '.' as the
		// decimal point.
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		string scene = "ToolWindow", data = "data";
		// Anything but "--data FOLDER" becomes the scene, with the last one winning; a trailing
		// "--data" is itself taken as the scene.
		for (int i = 0; i < args.Length; i++)
			if (args[i] == "--data" && i + 1 < args.Length)
				data = args[++i];
			else
				scene = args[i];
		Application.persistentDataPath = Path.GetFullPath(data);
		Scenes.RegisterAssets();
		Engine.SceneBuilder = Scenes.Build;
		Engine.LoadLevel(scene);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			int hash = line.IndexOf('#');
			// Drops text from '#' on and splits the rest on whitespace; a blank or comment-only
			// line gives no words.
			string[] c = (hash >= 0 ? line.Substring(0, hash) : line).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (c.Length == 0)
				continue;
			if (c[0] == "quit")
				break;
			float[] n = c.Select(s => { float f; return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : 0; }).ToArray();
			try { Run(c, n); }
			catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException)
			{
				Console.WriteLine("? bad command: " + line.Trim());
			}
		}
		return 0;
	}
}
