// Stand-in for Unity's input on a phone (one touch, the mouse following it as on Android, the back key,
// the accelerometer), Screen (480 x 800) and Time, fed each frame by the start program.
using System;

namespace UnityEngine
{
	/// <summary>
	/// Each frame, Apply copies one frame's input into static fields that the Unity-style getters
	/// read until the next call; a touch's position has its y flipped into screen space, the mouse
	/// follows it, and the touch phase, or otherwise a key or typed text, picks the GUI event
	/// returned.
	/// </summary>
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum KeyCode { None, Escape }
	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation }

	public struct Touch
	{
		public int fingerId;
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
		public float deltaTime;
	}

	public static class Screen
	{
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
		public static ScreenOrientation orientation { get; set; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get { return Engine.FrameTime; } }
	}

	public static class Input
	{
		static bool hasTouch, button, buttonDown, buttonUp;
		static Touch touch;
		static KeyCode? keyDown, keyUp;
		static Vector3 mouse;

		public static Vector3 acceleration { get; set; } = new Vector3(0, 0, -1);
		public static bool multiTouchEnabled { get; set; }
		public static int touchCount { get { return hasTouch ? 1 : 0; } }
		public static Vector3 mousePosition { get { return mouse; } }
		internal static string typed;
		internal static Vector2 GuiMouse { get { return new Vector2(mouse.x, Screen.height - mouse.y); } }

		public static Touch GetTouch(int index)
		{
			if (!hasTouch || index != 0)
				throw new ArgumentException("Index out of bounds.");
			return touch;
		}

		public static bool GetMouseButton(int b) { return b == 0 && button; }
		public static bool GetMouseButtonUp(int b) { return b == 0 && buttonUp; }
		public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
		public static bool GetKeyUp(KeyCode key) { return keyUp == key; }

		// Takes the frame's input; returns the GUI event it makes, if any.
		internal static Event Apply(FrameInput input)
		{
			keyDown = input.keyDown;
			keyUp = input.keyUp;
			typed = input.typed;
			hasTouch = input.phase != null;
			buttonDown = input.phase == TouchPhase.Began;
			buttonUp = input.phase == TouchPhase.Ended;
			button = hasTouch && !buttonUp;
			Vector2 gui = input.position;
			if (hasTouch)
			{
				Vector2 screen = new Vector2(gui.x, Screen.height - gui.y);
				touch.deltaPosition = buttonDown ? Vector2.zero : screen - touch.position;
				touch.position = screen;
				touch.phase = input.phase.Value;
				touch.deltaTime = Engine.FrameTime;
				mouse = screen;
			}
			Event e = new Event { mousePosition = GuiMouse };
			if (input.phase == TouchPhase.Began) e.type = EventType.MouseDown;
			else if (input.phase == TouchPhase.Moved) e.type = EventType.MouseDrag;
			else if (input.phase == TouchPhase.Ended) e.type = EventType.MouseUp;
			else if (keyDown != null || typed != null) e.type = EventType.KeyDown;
			else if (keyUp != null) e.type = EventType.KeyUp;
			else return null;
			return e;
		}
	}
}
