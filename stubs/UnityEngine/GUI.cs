// Stand-in for Unity's immediate-mode GUI (IMGUI): controls take the frame's event as Unity's do (a button
// takes the press and fires on release inside it, sliders follow the finger, text fields take typed text),
// scroll views and windows offset and clip hit tests and drawing, and every item of the repaint pass is
// recorded so the start program can print the screen. Nothing is rendered.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum EventType { MouseDown, MouseUp, MouseDrag, KeyDown, KeyUp, Repaint, Layout, Used }
	public enum FocusType { Passive, Keyboard, Native }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class Event
	{
		public static Event current;
		public EventType type;
		internal Vector2 screenPosition;
		// The pointer in the coordinates of the current scroll view or window.
		public Vector2 mousePosition
		{
			get { return screenPosition - GUI.offset; }
			set { screenPosition = value; }
		}
		public EventType GetTypeForControl(int controlID) { return type; }
		public void Use() { type = EventType.Used; }
	}

	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public class GUIStyle
	{
		public string name = "";
		public GUIStyleState normal = new GUIStyleState();
		public TextAnchor alignment;
		public Font font;
		public bool wordWrap, stretchHeight;
		public RectOffset padding = new RectOffset(), overflow = new RectOffset();
		public float fixedWidth, fixedHeight;
		public GUIStyle() { }
		public GUIStyle(string name) { this.name = name; }
		public static implicit operator GUIStyle(string name) { return GUI.skin.FindStyle(name) ?? new GUIStyle(name); }
	}

	public class GUIContent
	{
		public string text;
		public GUIContent(string text) { this.text = text; }
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle("box"), button = new GUIStyle("button"), label = new GUIStyle("label"),
			textField = new GUIStyle("textfield"), textArea = new GUIStyle("textarea"),
			horizontalSlider = new GUIStyle("horizontalslider"), horizontalSliderThumb = new GUIStyle("horizontalsliderthumb"),
			verticalSlider = new GUIStyle("verticalslider"), verticalSliderThumb = new GUIStyle("verticalsliderthumb");
		public GUIStyle[] customStyles = new GUIStyle[0];

		public GUIStyle FindStyle(string styleName)
		{
			foreach (GUIStyle s in new[] { box, button, label, textField, textArea, horizontalSlider, horizontalSliderThumb, verticalSlider, verticalSliderThumb })
				if (string.Equals(s.name, styleName, StringComparison.OrdinalIgnoreCase))
					return s;
			return Array.Find(customStyles, s => s.name == styleName);
		}
	}

	public static class GUIUtility
	{
		public static int hotControl;
		static int nextId;
		internal static readonly Dictionary<int, string> names = new Dictionary<int, string>();

		internal static void Reset() { nextId = 0; names.Clear(); }

		public static int GetControlID(int hint, FocusType focus)
		{
			int id = ++nextId;
			if (GUI.nextName != null)
				names[id] = GUI.nextName;
			GUI.nextName = null;
			return id;
		}
		public static int GetControlID(FocusType focus) { return GetControlID(0, focus); }

		public static void RotateAroundPivot(float angle, Vector2 pivot)
		{
			GUI.matrix = Matrix4x4.Translate(pivot) * Matrix4x4.Rotate(angle) * Matrix4x4.Translate(pivot * -1) * GUI.matrix;
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		static readonly GUISkin defaultSkin = new GUISkin { name = "default" };
		static GUISkin currentSkin = defaultSkin;
		struct Clip { public Rect area; public Vector2 offset; }
		static readonly List<Clip> clips = new List<Clip>();
		static string focusName;
		internal static string nextName;
		internal static int keyboardControl;
		// What the last repaint drew, a line an item.
		internal static readonly List<string> drawn = new List<string>();
		public static IList<string> Drawn { get { return drawn; } }

		public static bool enabled = true;
		public static Color contentColor = Color.white;
		public static Matrix4x4 matrix = Matrix4x4.identity;
		public static GUISkin skin { get { return currentSkin; } set { currentSkin = value ?? defaultSkin; } }

		internal static Vector2 offset { get { return clips.Count == 0 ? Vector2.zero : clips[clips.Count - 1].offset; } }
		static Rect clipArea { get { return clips.Count == 0 ? new Rect(0, 0, Screen.width, Screen.height) : clips[clips.Count - 1].area; } }

		internal static void BeginPass()
		{
			GUIUtility.Reset();
			nextName = null;
		}

		internal static void BeginCall()
		{
			clips.Clear();
			skin = null;
			enabled = true;
			matrix = Matrix4x4.identity;
		}

		// The screen rectangle a rect of the current coordinates covers (bounding box through GUI.matrix).
		static Rect ToScreen(Rect r)
		{
			Vector2 o = offset;
			float x0 = float.MaxValue, y0 = float.MaxValue, x1 = float.MinValue, y1 = float.MinValue;
			foreach (Vector2 corner in new[] { new Vector2(r.x, r.y), new Vector2(r.xMax, r.y), new Vector2(r.x, r.yMax), new Vector2(r.xMax, r.yMax) })
			{
				Vector3 p = matrix.MultiplyPoint(corner + o);
				x0 = Math.Min(x0, p.x); y0 = Math.Min(y0, p.y); x1 = Math.Max(x1, p.x); y1 = Math.Max(y1, p.y);
			}
			return new Rect(x0, y0, x1 - x0, y1 - y0);
		}

		static Rect Intersect(Rect a, Rect b)
		{
			float x = Math.Max(a.x, b.x), y = Math.Max(a.y, b.y);
			return new Rect(x, y, Math.Max(0, Math.Min(a.xMax, b.xMax) - x), Math.Max(0, Math.Min(a.yMax, b.yMax) - y));
		}

		static bool Hit(Rect r)
		{
			Vector2 p = Event.current.screenPosition;
			return clipArea.Contains(p) && ToScreen(r).Contains(p);
		}

		static void Record(string kind, string what, Rect r)
		{
			if (Event.current.type != EventType.Repaint)
				return;
			Rect shown = Intersect(ToScreen(r), clipArea);
			if (shown.width > 0 && shown.height > 0)
				drawn.Add(kind + " " + what + " " + shown);
		}

		static string Describe(string text, GUIStyle style)
		{
			string styleName = style == null ? "" : style.name;
			string quoted = string.IsNullOrWhiteSpace(text) ? "" : "\"" + text.Replace("\n", "\\n") + "\"";
			return (styleName + " " + quoted).Trim();
		}

		static bool DoButton(Rect position, string text, GUIStyle style, bool repeat)
		{
			int id = GUIUtility.GetControlID(FocusType.Passive);
			Event e = Event.current;
			switch (e.type)
			{
				case EventType.MouseDown:
					if (enabled && Hit(position))
					{
						GUIUtility.hotControl = id;
						e.Use();
					}
					break;
				case EventType.MouseUp:
					if (GUIUtility.hotControl == id)
					{
						GUIUtility.hotControl = 0;
						e.Use();
						return Hit(position);
					}
					break;
				case EventType.Repaint:
					Record(repeat ? "RepeatButton" : "Button", Describe(text, style), position);
					return repeat && GUIUtility.hotControl == id && Hit(position);
			}
			return false;
		}

		public static bool Button(Rect position, string text) { return DoButton(position, text, skin.button, false); }
		public static bool Button(Rect position, string text, GUIStyle style) { return DoButton(position, text, style, false); }
		public static bool Button(Rect position, GUIContent content, GUIStyle style) { return DoButton(position, content.text, style, false); }
		public static bool RepeatButton(Rect position, string text, GUIStyle style) { return DoButton(position, text, style, true); }

		public static void DrawTexture(Rect position, Texture image) { Record("DrawTexture", image == null ? "(none)" : image.name, position); }
		public static void Label(Rect position, string text) { Record("Label", Describe(text, null), position); }
		public static void Label(Rect position, string text, GUIStyle style) { Record("Label", Describe(text, style), position); }
		public static void Box(Rect position, string text, GUIStyle style) { Record("Box", Describe(text, style), position); }

		static float DoSlider(Rect position, float value, float start, float end, bool horizontal)
		{
			int id = GUIUtility.GetControlID(FocusType.Passive);
			Event e = Event.current;
			if (e.type == EventType.MouseDown && enabled && Hit(position) || e.type == EventType.MouseDrag && GUIUtility.hotControl == id)
			{
				GUIUtility.hotControl = id;
				Vector2 p = e.mousePosition;
				float t = horizontal ? (p.x - position.x) / position.width : (p.y - position.y) / position.height;
				value = start + (end - start) * Mathf.Clamp01(t);
				e.Use();
			}
			else if (e.type == EventType.MouseUp && GUIUtility.hotControl == id)
			{
				GUIUtility.hotControl = 0;
				e.Use();
			}
			Record(horizontal ? "HorizontalSlider" : "VerticalSlider", value.ToString("0.##"), position);
			return value;
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return DoSlider(position, value, leftValue, rightValue, true); }
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) { return DoSlider(position, value, topValue, bottomValue, false); }

		public static void SetNextControlName(string name) { nextName = name; }
		public static void FocusControl(string name)
		{
			focusName = name;
			keyboardControl = 0;
		}

		static string DoText(string kind, Rect position, string text, int maxLength, char mask)
		{
			int id = GUIUtility.GetControlID(FocusType.Keyboard);
			string name;
			GUIUtility.names.TryGetValue(id, out name);
			Event e = Event.current;
			bool focused = keyboardControl == id || keyboardControl == 0 && name != null && name == focusName;
			if (e.type == EventType.MouseDown && enabled && Hit(position))
			{
				keyboardControl = id;
				focusName = name;
				e.Use();
			}
			else if (e.type == EventType.KeyDown && focused && Input.typed != null)
			{
				// Typed text is only appended at the end and cut to maxLength; there is no caret,
				// selection or deletion as in Unity's text fields, and the style argument is
				// ignored.
				text += Input.typed;
				if (text.Length > maxLength)
					text = text.Substring(0, maxLength);
				Input.typed = null;
				e.Use();
			}
			Record(kind, "\"" + (mask == '\0' ? text : new string(mask, text.Length)) + "\"" + (focused ? " focused" : ""), position);
			return text;
		}

		public static string TextField(Rect position, string text, int maxLength, GUIStyle style) { return DoText("TextField", position, text, maxLength, '\0'); }
		public static string TextArea(Rect position, string text, int maxLength, GUIStyle style) { return DoText("TextArea", position, text, maxLength, '\0'); }
		public static string PasswordField(Rect position, string password, char maskChar, int maxLength, GUIStyle style) { return DoText("PasswordField", position, password, maxLength, maskChar); }

		public static int SelectionGrid(Rect position, int selected, GUIContent[] contents, int xCount, GUIStyle style)
		{
			int id = GUIUtility.GetControlID(FocusType.Passive);
			int rows = (contents.Length + xCount - 1) / xCount;
			float w = position.width / xCount, h = position.height / rows;
			Event e = Event.current;
			for (int i = 0; i < contents.Length; i++)
			{
				Rect cell = new Rect(position.x + i % xCount * w, position.y + i / xCount * h, w, h);
				if (e.type == EventType.MouseDown && enabled && Hit(cell))
				{
					GUIUtility.hotControl = id;
					e.Use();
				}
				else if (e.type == EventType.MouseUp && GUIUtility.hotControl == id && Hit(cell))
				{
					GUIUtility.hotControl = 0;
					selected = i;
					e.Use();
				}
				Record("SelectionGrid", Describe(contents[i].text, style) + (i == selected ? " selected" : ""), cell);
			}
			return selected;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			scrollPosition.x = Mathf.Clamp(scrollPosition.x, 0, Math.Max(0, viewRect.width - position.width));
			scrollPosition.y = Mathf.Clamp(scrollPosition.y, 0, Math.Max(0, viewRect.height - position.height));
			// Only the frame area is recorded: no scrollbars are drawn or hit-tested and input
			// never changes scrollPosition, whereas Unity shows scrollbars when viewRect is larger
			// than position and lets them scroll the view.
			Record("ScrollView", scrollPosition.ToString(), position);
			Rect area = Intersect(ToScreen(position), clipArea);
			clips.Add(new Clip { area = area, offset = offset + new Vector2(position.x - viewRect.x - scrollPosition.x, position.y - viewRect.y - scrollPosition.y) });
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			if (clips.Count > 0)
				clips.RemoveAt(clips.Count - 1);
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			Record("Window", Describe(text, null), clientRect);
			clips.Add(new Clip { area = Intersect(ToScreen(clientRect), clipArea), offset = offset + new Vector2(clientRect.x, clientRect.y) });
			// The window function runs at once, in the caller's order, and the rect comes back
			// unchanged; Unity draws windows after the other controls, on top of them, and can
			// return a moved rect when the window is dragged.
			try { func(id); }
			finally { EndScrollView(); }
			return clientRect;
		}

		// After a release no control took, nothing stays pressed.
		internal static void EndPass(Event e)
		{
			if (e.type == EventType.MouseUp)
				GUIUtility.hotControl = 0;
		}
	}
}
