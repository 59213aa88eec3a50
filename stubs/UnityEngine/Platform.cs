// Stand-in for Unity's platform services: Resources (the assets the start program registers, or its blank
// placeholder for missing art), PlayerPrefs (a file in persistentDataPath), Application, Handheld, Debug,
// WWW/WWWForm (real HTTP, through the standard http_proxy setting), and an Android device for
// AndroidJavaClass/AndroidJavaObject: android.hardware.Camera, whose flash mode is the phone's torch.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
		static readonly Dictionary<string, Object> placeholders = new Dictionary<string, Object>();
		// Makes the blank placeholder for art that is not here; the start program sets it.
		public static Func<string, Object> Placeholder;

		public static void Register(string path, Object asset)
		{
			assets[path] = asset;
			if (asset is GameObject)
				Engine.MakeAsset((GameObject)asset);
		}

		public static Object Load(string path)
		{
			Object asset;
			if (assets.TryGetValue(path, out asset) || placeholders.TryGetValue(path, out asset))
				return asset;
			// A path that nothing registered gives the placeholder maker's object, kept for later
			// loads, instead of the null Unity returns for a missing asset.
			asset = Placeholder == null ? null : Placeholder(path);
			if (asset != null)
				placeholders[path] = asset;
			return asset;
		}

		public static T Load<T>(string path) where T : Object { return Load(path) as T; }

		// Placeholders nothing registered are made anew when next loaded.
		public static void UnloadUnusedAssets() { placeholders.Clear(); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;
		static string file;

		static Dictionary<string, string> Values
		{
			get
			{
				string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
				if (values == null || file != path)
				{
					file = path;
					values = new Dictionary<string, string>();
					if (File.Exists(path))
						foreach (string line in File.ReadAllLines(path))
						{
							string[] parts = line.Split('\t');
							if (parts.Length == 2)
								values[parts[0]] = parts[1];
						}
				}
				return values;
			}
		}

		// Each entry as key, then "i:" and an int or "s:" and a string.
		public static IEnumerable<KeyValuePair<string, string>> Entries { get { return Values; } }

		/// <summary>
		/// Each change rewrites the whole file at once; Unity keeps changes in memory until Save or
		/// a normal quit.
		/// </summary>
		static void Set(string key, string value)
		{
			Values[key] = value;
			Save();
		}

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> entry in Values)
				lines.Add(entry.Key + "\t" + entry.Value);
			File.WriteAllLines(file, lines);
		}

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key)
		{
			if (Values.Remove(key))
				Save();
		}
		public static void SetInt(string key, int value) { Set(key, "i:" + value); }
		public static void SetString(string key, string value) { Set(key, "s:" + value); }
		public static int GetInt(string key, int defaultValue = 0)
		{
			string v;
			int i;
			return Values.TryGetValue(key, out v) && v.StartsWith("i:") && int.TryParse(v.Substring(2), out i) ? i : defaultValue;
		}
		public static string GetString(string key, string defaultValue = "")
		{
			string v;
			return Values.TryGetValue(key, out v) && v.StartsWith("s:") ? v.Substring(2) : defaultValue;
		}
	}

	public static class Application
	{
		/// <summary>
		/// This is a relative "data" folder by default and can be set; Unity's is read-only and
		/// fixed for each app.
		/// </summary>
		public static string persistentDataPath { get; set; } = "data";
		public static string temporaryCachePath
		{
			get
			{
				string path = Path.Combine(persistentDataPath, "cache");
				Directory.CreateDirectory(path);
				return path;
			}
		}
		public static string loadedLevelName { get; internal set; }
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		/// <summary>
		/// Only logs the URL, and Vibrate below only logs; on a device, Unity opens the URL and the
		/// phone vibrates.
		/// </summary>
		public static void OpenURL(string url) { Engine.Log("[url] " + url); }
		public static void Quit()
		{
			if (!Engine.quit)
				Engine.Log("[quit]");
			Engine.quit = true;
		}
	}

	public static class Handheld
	{
		public static void Vibrate() { Engine.Log("[vibrate]"); }
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Log("[log] " + message); }
	}

	public sealed class WWWForm
	{
		internal readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
	}

	// A GET, or a POST of the form; a coroutine that yields it resumes when it is done.
	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly Task request;
		string answer, failure;
		bool reported;

		public WWW(string url) : this(url, null) { }
		public WWW(string url, WWWForm form)
		{
			Engine.Log("[http] " + (form == null ? "GET " : "POST ") + url);
			request = Fetch(url, form);
		}

		async Task Fetch(string url, WWWForm form)
		{
			try
			{
				HttpResponseMessage response = form == null ? await client.GetAsync(url) : await client.PostAsync(url, new FormUrlEncodedContent(form.fields));
				answer = await response.Content.ReadAsStringAsync();
				if (!response.IsSuccessStatusCode)
					failure = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e)
			{
				answer = "";
				failure = e.Message;
			}
		}

		public bool isDone { get { return request.IsCompleted; } }
		public string text { get { return isDone ? answer : ""; } }
		public string error { get { return isDone ? failure : null; } }

		internal void WaitUntilDone()
		{
			request.Wait();
			if (!reported)
				Engine.Log("[http] " + (failure == null ? "answer \"" + answer + "\"" : "error " + failure));
			reported = true;
		}

		/// <summary>
		/// A space becomes %20 here, while Unity's EscapeURL writes it as +.
		/// </summary>
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
	}

	// The device side of the Java bridge: android.hardware.Camera (open, getParameters, setParameters, release)
	// and its Parameters (setFlashMode, getFlashMode). The flash mode set on the open camera is the torch;
	// the camera stays held until it is released, and cannot be opened again until then.
	public class AndroidJavaObject
	{
		static bool torch;
		static bool held;
		readonly string className;
		readonly Dictionary<string, string> parameters = new Dictionary<string, string>();

		public AndroidJavaObject(string className, params object[] args) { this.className = className; }

		static void Torch(bool on)
		{
			if (torch != on)
				Engine.Log("[torch] " + (on ? "on" : "off"));
			torch = on;
		}

		public void Call(string methodName, params object[] args) { Call<object>(methodName, args); }

		public T Call<T>(string methodName, params object[] args)
		{
			switch (className + "." + methodName)
			{
				case "android.hardware.Camera.getParameters":
					AndroidJavaObject copy = new AndroidJavaObject("android.hardware.Camera$Parameters");
					foreach (KeyValuePair<string, string> p in parameters)
						copy.parameters[p.Key] = p.Value;
					return (T)(object)copy;
				case "android.hardware.Camera.setParameters":
					foreach (KeyValuePair<string, string> p in ((AndroidJavaObject)args[0]).parameters)
						parameters[p.Key] = p.Value;
					Torch(parameters["flash-mode"] == "torch");
					return default(T);
				case "android.hardware.Camera.release":
					held = false;
					Torch(false);
					return default(T);
				case "android.hardware.Camera$Parameters.setFlashMode":
					parameters["flash-mode"] = (string)args[0];
					return default(T);
				case "android.hardware.Camera$Parameters.getFlashMode":
					return (T)(object)parameters["flash-mode"];
			}
			throw new InvalidOperationException("java.lang.NoSuchMethodError: " + className + "." + methodName);
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			if (className == "android.hardware.Camera" && methodName == "open")
			{
				if (held)
					throw new InvalidOperationException("java.lang.RuntimeException: Fail to connect to camera service");
				held = true;
				AndroidJavaObject camera = new AndroidJavaObject(className);
				camera.parameters["flash-mode"] = "off";
				return (T)(object)camera;
			}
			throw new InvalidOperationException("java.lang.NoSuchMethodError: " + className + "." + methodName);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
