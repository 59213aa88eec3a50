// Stand-in for the Unity player's main loop, driven by the start program (Player): 30 frames a second;
// each frame runs Start, Update, due coroutines and Invokes, OnGUI for the frame's input event and for the
// repaint, then the deferred Destroys and a requested level load. A script's exception is printed and the
// frame goes on, as Unity logs it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
	// What the user does during one frame (GUI pixels, y from the top).
	public class FrameInput
	{
		public TouchPhase? phase;
		public Vector2 position;
		public KeyCode? keyDown, keyUp;
		public string typed;
	}

	public static class Engine
	{
		public const float FrameTime = 1 / 30f;
		public static int frameCount;
		// Builds the objects of a scene; the start program sets it.
		public static Action<string> SceneBuilder;
		public static bool quit;

		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static string pendingLevel;
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator body;
			public float due;
			public int afterFrame;
			public WWW www;
			public bool stopped;
		}

		internal class Invocation
		{
			public MonoBehaviour owner;
			public string name;
			public float due, repeat;
		}

		public static IEnumerable<GameObject> Objects { get { return scene.ToArray(); } }

		public static void Log(string line) { Console.WriteLine(line); }

		internal static MethodInfo Method(Type type, string name)
		{
			string key = type.FullName + "." + name;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				for (Type t = type; method == null && t != null; t = t.BaseType)
					method = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods[key] = method;
			}
			return method;
		}

		internal static void Report(Exception e)
		{
			if (e is TargetInvocationException && e.InnerException != null)
				e = e.InnerException;
			StackFrame frame = new StackTrace(e).GetFrame(0);
			MethodBase where = frame == null ? null : frame.GetMethod();
			Log("[exception] " + e.GetType().Name + ": " + e.Message + (where == null ? "" : " (at " + where.DeclaringType.Name + "." + where.Name + ")"));
		}

		static bool Call(MonoBehaviour behaviour, string name)
		{
			MethodInfo method = Method(behaviour.GetType(), name);
			if (method == null)
				return false;
			try { method.Invoke(behaviour, null); }
			catch (Exception e) { Report(e); }
			return true;
		}

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in scene.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						if (c is MonoBehaviour && ((MonoBehaviour)c).enabled)
							list.Add((MonoBehaviour)c);
			return list;
		}

		internal static IEnumerator StartRoutine(MonoBehaviour owner, string name, IEnumerator body)
		{
			Routine routine = new Routine { owner = owner, name = name, body = body };
			routines.Add(routine);
			Step(routine);
			return body;
		}

		static void Step(Routine routine)
		{
			bool more;
			try { more = routine.body.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (!more)
			{
				routine.stopped = true;
				return;
			}
			object current = routine.body.Current;
			routine.afterFrame = frameCount;
			routine.www = current as WWW;
			routine.due = current is WaitForSeconds ? Time.time + ((WaitForSeconds)current).seconds : 0;
		}

		// Runs one frame with what the user does in it.
		public static void Frame(FrameInput input)
		{
			frameCount++;
			Time.time = frameCount * FrameTime;
			Event guiEvent = Input.Apply(input);
			Microphone.Record(FrameTime);

			foreach (MonoBehaviour b in Running())
				if (!b.started && b.enabled && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					// Start is called like any parameterless method and its return value is
					// dropped, so a Start written as an IEnumerator never runs its body, whereas
					// Unity runs such a Start as a coroutine.
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in Running())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
					Call(b, "Update");
			foreach (GameObject go in scene.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						c.Tick(FrameTime);

			foreach (Routine r in routines.ToArray())
				if (!r.stopped && r.owner.gameObject != null && r.afterFrame < frameCount && Time.time >= r.due - 1e-4f)
				{
					// A WWW being waited on is finished here, holding up the frame; in Unity the
					// download runs in the background and the routine resumes on a later frame
					// once it is done.
					if (r.www != null)
						r.www.WaitUntilDone();
					Step(r);
				}
			routines.RemoveAll(r => r.stopped || r.owner.gameObject == null);
			foreach (Invocation i in invokes.ToArray())
				if (Time.time >= i.due - 1e-4f && invokes.Contains(i))
				{
					if (i.repeat > 0)
						i.due += i.repeat;
					else
						invokes.Remove(i);
					Call(i.owner, i.name);
				}

			if (guiEvent != null)
				GuiPass(guiEvent);
			GUI.drawn.Clear();
			// No Layout event precedes the input event or the repaint, whereas Unity calls OnGUI
			// with a Layout event ahead of each.
			GuiPass(new Event { type = EventType.Repaint, mousePosition = guiEvent != null ? guiEvent.mousePosition : Input.GuiMouse });

			foreach (KeyValuePair<Object, float> entry in destroyQueue.ToArray())
				if (entry.Value <= Time.time + 1e-4f)
				{
					destroyQueue.Remove(entry);
					DestroyNow(entry.Key);
				}

			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadLevel(level);
			}
		}

		static void GuiPass(Event e)
		{
			Event.current = e;
			GUI.BeginPass();
			foreach (MonoBehaviour b in Running())
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
				{
					GUI.BeginCall();
					Call(b, "OnGUI");
				}
			GUI.EndPass(e);
		}

		static void DestroyNow(Object obj)
		{
			GameObject go = obj as GameObject;
			if (go == null)
			{
				Component c = obj as Component;
				if (c != null && !c.destroyed)
				{
					c.gameObject.components.Remove(c);
					if (c is MonoBehaviour)
						Call((MonoBehaviour)c, "OnDestroy");
					c.destroyed = true;
				}
				return;
			}
			if (go.destroyed)
				return;
			foreach (Transform child in go.transform.children.ToArray())
				DestroyNow(child.gameObject);
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour && ((MonoBehaviour)c).started)
					Call((MonoBehaviour)c, "OnDestroy");
			go.transform.parent = null;
			go.destroyed = true;
			foreach (Component c in go.components)
				c.destroyed = true;
			scene.Remove(go);
		}

		// Unloads the scene and has the start program build the named one.
		public static void LoadLevel(string name)
		{
			foreach (GameObject go in scene.ToArray())
				if (go.transform.parent == null)
					DestroyNow(go);
			routines.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			GUIUtility.hotControl = 0;
			GUI.keyboardControl = 0;
			Application.loadedLevelName = name;
			Log("[level] " + name);
			SceneBuilder(name);
		}

		// Takes an object out of the scene, to be kept as an asset (a prefab) for Resources.
		internal static void MakeAsset(GameObject go)
		{
			scene.Remove(go);
			foreach (Transform child in go.transform.children)
				MakeAsset(child.gameObject);
		}
	}
}
