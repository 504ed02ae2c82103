// Stand-in for Unity's engine API (GUI part): GUI, GUILayout, styles, skins and events, written
// from the game's calls. Nothing is drawn and nothing is laid out: each control call is recorded
// for the frame (GuiRecorder), and a pending click or slide from the player is handed to the
// control it names, so the game's OnGUI code runs as it would when that control is used.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft, UpperCenter, UpperRight,
		MiddleLeft, MiddleCenter, MiddleRight,
		LowerLeft, LowerCenter, LowerRight
	}

	public enum EventType
	{
		MouseDown = 0, MouseUp = 1, MouseDrag = 3, Repaint = 7, Layout = 8, Used = 12
	}

	public class Event
	{
		public EventType type { get; set; }
		public Vector2 mousePosition { get; set; }

		/// <summary>A Repaint, except during a frame in which a click with a point was taken.</summary>
		public static Event current { get; set; } = new Event { type = EventType.Repaint };
	}

	public class GUIContent
	{
		public string text { get; set; }
		public Texture image { get; set; }

		public GUIContent() { text = ""; }
		public GUIContent(string text) { this.text = text ?? ""; }
		public GUIContent(Texture image) { text = ""; this.image = image; }
	}

	public class GUIStyleState
	{
		public Texture2D background { get; set; }
		public Color textColor { get; set; } = new Color(0, 0, 0, 1);
	}

	public class GUIStyle
	{
		public string name { get; set; } = "";
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public GUIStyleState hover { get; set; } = new GUIStyleState();
		public GUIStyleState active { get; set; } = new GUIStyleState();
		public GUIStyleState onNormal { get; set; } = new GUIStyleState();
		public GUIStyleState onHover { get; set; } = new GUIStyleState();
		public RectOffset border { get; set; } = new RectOffset(0, 0, 0, 0);
		public RectOffset padding { get; set; } = new RectOffset(0, 0, 0, 0);
		public RectOffset margin { get; set; } = new RectOffset(0, 0, 0, 0);
		/// <summary>0 means the font's own size (taken as 12 here).</summary>
		public int fontSize { get; set; }
		public TextAnchor alignment { get; set; }
		public bool stretchHeight { get; set; }
		public float fixedWidth { get; set; }
		public float fixedHeight { get; set; }

		static readonly GUIStyle noneStyle = new GUIStyle { name = "none" };
		public static GUIStyle none { get { return noneStyle; } }

		/// <summary>A style looked up by name in the current skin, as Unity does.</summary>
		public static implicit operator GUIStyle(string str) { return GUI.skin.GetStyle(str); }

		/// <summary>A plain estimate: the image's size, else the text's (0.6 of the font size a
		/// character, a whole font size for CJK and full-width characters, 1.2 of it a line), plus
		/// padding; a fixed width or height wins.</summary>
		public Vector2 CalcSize(GUIContent content)
		{
			float w = 0, h = 0;
			if (content != null && content.image != null && string.IsNullOrEmpty(content.text))
			{
				w = content.image.width;
				h = content.image.height;
			}
			else if (content != null)
			{
				float size = fontSize > 0 ? fontSize : 12;
				string[] lines = (content.text ?? "").Split('\n');
				foreach (string line in lines)
				{
					float lw = 0;
					foreach (char c in line) lw += c >= 0x2E80 ? size : size * 0.6f;
					w = Math.Max(w, lw);
				}
				h = lines.Length * size * 1.2f;
			}
			w += padding.horizontal;
			h += padding.vertical;
			return new Vector2(fixedWidth > 0 ? fixedWidth : w, fixedHeight > 0 ? fixedHeight : h);
		}

		public override string ToString() { return name; }
	}

	public class GUISkin : ScriptableObject
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>(StringComparer.OrdinalIgnoreCase);

		/// <summary>The style of that name (any case, as Unity); made on first use and kept by
		/// this skin.</summary>
		public GUIStyle GetStyle(string styleName)
		{
			styleName = styleName ?? "";
			GUIStyle style;
			if (!styles.TryGetValue(styleName, out style))
				styles[styleName] = style = new GUIStyle { name = styleName };
			return style;
		}

		public GUIStyle box { get { return GetStyle("box"); } set { styles["box"] = value; } }
		public GUIStyle button { get { return GetStyle("button"); } set { styles["button"] = value; } }
		public GUIStyle label { get { return GetStyle("label"); } set { styles["label"] = value; } }
		public GUIStyle horizontalScrollbar { get { return GetStyle("horizontalscrollbar"); } set { styles["horizontalscrollbar"] = value; } }
		public GUIStyle horizontalScrollbarThumb { get { return GetStyle("horizontalscrollbarthumb"); } set { styles["horizontalscrollbarthumb"] = value; } }
	}

	public class GUI
	{
		public delegate void WindowFunction(int id);

		static GUISkin skinValue;
		internal static GUISkin defaultSkin;

		/// <summary>The current skin; setting null (or a destroyed skin) brings back the default.</summary>
		public static GUISkin skin
		{
			get
			{
				if (!skinValue) skinValue = DefaultSkin();
				return skinValue;
			}
			set { skinValue = value ? value : DefaultSkin(); }
		}

		internal static GUISkin DefaultSkin()
		{
			if (!defaultSkin) defaultSkin = new GUISkin { name = "default skin" };
			return defaultSkin;
		}

		public static bool enabled { get; set; } = true;
		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

		// Controls with a rect.

		public static bool Button(Rect position, string text) { return Button(position, text, skin.GetStyle("button")); }
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return GuiRecorder.Control("Button", GuiRecorder.NameOf(text, null, style), position, true);
		}
		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return GuiRecorder.Control("Button", GuiRecorder.NameOf(null, image, style), position, true);
		}

		public static void Box(Rect position, string text) { Box(position, text, skin.GetStyle("box")); }
		public static void Box(Rect position, string text, GUIStyle style)
		{
			GuiRecorder.Control("Box", GuiRecorder.NameOf(text, null, style), position, false);
		}

		public static void Label(Rect position, string text) { Label(position, text, skin.GetStyle("label")); }
		public static void Label(Rect position, string text, GUIStyle style)
		{
			GuiRecorder.Control("Label", GuiRecorder.NameOf(text, null, style), position, false);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			GuiRecorder.Control("DrawTexture", GuiRecorder.NameOf(null, image, null), position, false);
		}

		public static int SelectionGrid(Rect position, int selected, Texture[] images, int xCount, GUIStyle style)
		{
			int n = images == null ? 0 : images.Length;
			xCount = Math.Max(1, xCount);
			int rows = Math.Max(1, (n + xCount - 1) / xCount);
			float cw = position.width / xCount, ch = position.height / rows;
			var cells = new Rect[n];
			for (int i = 0; i < n; i++)
				cells[i] = new Rect(position.x + (i % xCount) * cw, position.y + (i / xCount) * ch, cw, ch);
			return GuiRecorder.Grid("SelectionGrid", selected, null, images, style, cells, position);
		}

		/// <summary>Records the window; its function runs, as in Unity, once the OnGUI that
		/// opened it has returned (with the skin, enabled, colour and matrix of the call). Returns
		/// the rect unchanged.</summary>
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			return Window(id, clientRect, func, text, skin.GetStyle("window"));
		}
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
		{
			GuiRecorder.Control("Window", GuiRecorder.NameOf(text, null, style), clientRect, false);
			GUISkin s = skin; bool e = enabled; Color c = color; Matrix4x4 m = matrix;
			if (func != null) windows.Add(() => { skin = s; enabled = e; color = c; matrix = m; func(id); });
			return clientRect;
		}
		static readonly List<Action> windows = new List<Action>();
		/// <summary>Runs the window functions of the OnGUI that just returned.</summary>
		internal static void EndWindows()
		{
			var run = windows.ToArray();
			windows.Clear();
			foreach (var w in run) w();
		}

		public static void BringWindowToFront(int windowID) { }
		public static void FocusWindow(int windowID) { }

		// Groups and scroll views: kept as values, nothing is clipped or moved.

		public static void BeginGroup(Rect position) { BeginGroup(position, GUIStyle.none); }
		public static void BeginGroup(Rect position, GUIStyle style) { GuiRecorder.groups.Push(position); }
		public static void EndGroup() { if (GuiRecorder.groups.Count > 0) GuiRecorder.groups.Pop(); }

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			GuiRecorder.groups.Push(position);
			return scrollPosition;
		}
		public static void EndScrollView() { EndGroup(); }
	}

	public sealed class GUILayoutOption
	{
		internal readonly bool isWidth;
		internal readonly float value;
		internal GUILayoutOption(bool isWidth, float value) { this.isWidth = isWidth; this.value = value; }
	}

	public class GUILayout
	{
		public static GUILayoutOption Width(float width) { return new GUILayoutOption(true, width); }
		public static GUILayoutOption Height(float height) { return new GUILayoutOption(false, height); }

		public static bool Button(string text, params GUILayoutOption[] options) { return Button(text, GUI.skin.GetStyle("button"), options); }
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options)
		{
			return GuiRecorder.Control("Button", GuiRecorder.NameOf(text, null, style), GuiRecorder.LayoutRect(text, null, style, options), true);
		}
		public static bool Button(Texture image, params GUILayoutOption[] options) { return Button(image, GUI.skin.GetStyle("button"), options); }
		public static bool Button(Texture image, GUIStyle style, params GUILayoutOption[] options)
		{
			return GuiRecorder.Control("Button", GuiRecorder.NameOf(null, image, style), GuiRecorder.LayoutRect(null, image, style, options), true);
		}

		public static bool RepeatButton(Texture image, GUIStyle style, params GUILayoutOption[] options)
		{
			return GuiRecorder.Control("RepeatButton", GuiRecorder.NameOf(null, image, style), GuiRecorder.LayoutRect(null, image, style, options), true);
		}

		public static bool Toggle(bool value, string text, params GUILayoutOption[] options)
		{
			GUIStyle style = GUI.skin.GetStyle("toggle");
			if (GuiRecorder.Control("Toggle", GuiRecorder.NameOf(text, null, style), GuiRecorder.LayoutRect(text, null, style, options), true))
				value = !value;
			GuiRecorder.SetLastValue(value ? "on" : "off");
			return value;
		}

		public static int Toolbar(int selected, string[] texts, params GUILayoutOption[] options) { return Toolbar(selected, texts, GUI.skin.GetStyle("button"), options); }
		public static int Toolbar(int selected, string[] texts, GUIStyle style, params GUILayoutOption[] options)
		{
			return GuiRecorder.LayoutGrid("Toolbar", selected, texts, null, texts == null ? 1 : texts.Length, style, options);
		}
		public static int Toolbar(int selected, Texture[] images, GUIStyle style, params GUILayoutOption[] options)
		{
			return GuiRecorder.LayoutGrid("Toolbar", selected, null, images, images == null ? 1 : images.Length, style, options);
		}

		public static int SelectionGrid(int selected, Texture[] images, int xCount, params GUILayoutOption[] options)
		{
			return SelectionGrid(selected, images, xCount, GUI.skin.GetStyle("button"), options);
		}
		public static int SelectionGrid(int selected, Texture[] images, int xCount, GUIStyle style, params GUILayoutOption[] options)
		{
			return GuiRecorder.LayoutGrid("SelectionGrid", selected, null, images, xCount, style, options);
		}

		public static void Label(string text, params GUILayoutOption[] options)
		{
			GUIStyle style = GUI.skin.GetStyle("label");
			GuiRecorder.Control("Label", GuiRecorder.NameOf(text, null, style), GuiRecorder.LayoutRect(text, null, style, options), false);
		}

		public static void Box(Texture image, GUIStyle style, params GUILayoutOption[] options)
		{
			GuiRecorder.Control("Box", GuiRecorder.NameOf(null, image, style), GuiRecorder.LayoutRect(null, image, style, options), false);
		}

		public static float HorizontalSlider(float value, float leftValue, float rightValue, params GUILayoutOption[] options)
		{
			GUIStyle style = GUI.skin.GetStyle("horizontalslider");
			return GuiRecorder.Slider(value, leftValue, rightValue, GuiRecorder.LayoutRect(null, null, style, options), style);
		}

		public static void Space(float pixels) { }

		public static void BeginArea(Rect screenRect) { GuiRecorder.areas.Push(screenRect); }
		public static void BeginArea(Rect screenRect, string text, GUIStyle style) { GuiRecorder.areas.Push(screenRect); }
		public static void EndArea() { if (GuiRecorder.areas.Count > 0) GuiRecorder.areas.Pop(); }

		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
	}

	public class GUILayoutUtility
	{
		/// <summary>The rect of the last recorded control (a whole grid for Toolbar and
		/// SelectionGrid). GUILayout controls sit at 0,0, sized by GUILayout.Width/Height, else by
		/// their image, else by CalcSize.</summary>
		public static Rect GetLastRect() { return GuiRecorder.lastRect; }
	}

	/// <summary>Records the controls of each frame and hands the player's pending click or slide
	/// to the control it names. Not part of Unity.</summary>
	public static class GuiRecorder
	{
		public class Record
		{
			public string Kind;
			public string Name;
			public string Value;
			public bool Disabled;
		}

		static List<Record> frame = new List<Record>();
		static string pendingClick;
		static int? pendingSlide;
		static int sliderCount;
		internal static Rect lastRect;
		internal static readonly Stack<Rect> groups = new Stack<Rect>();
		internal static readonly Stack<Rect> areas = new Stack<Rect>();

		/// <summary>The controls of the last finished frame, in call order.</summary>
		public static List<Record> LastFrame { get; private set; } = new List<Record>();
		/// <summary>The controls recorded so far in the running frame.</summary>

		/// <summary>A control's name, or "#N" for the Nth control of the frame. Setting a click
		/// clears ClickTaken.</summary>
		public static string PendingClick
		{
			get { return pendingClick; }
			set { pendingClick = value; if (value != null) ClickTaken = false; }
		}
		/// <summary>Where the click lands, in pixels from the control's top left; null for a plain click.</summary>
		public static Vector2? PendingClickPoint { get; set; }
		public static bool ClickTaken { get; set; }

		/// <summary>The index of a HorizontalSlider among the frame's sliders. Setting it clears SlideTaken.</summary>
		public static int? PendingSlide
		{
			get { return pendingSlide; }
			set { pendingSlide = value; if (value != null) SlideTaken = false; }
		}
		public static float SlideValue { get; set; }
		public static bool SlideTaken { get; set; }

		/// <summary>Before the frame's OnGUI calls.</summary>
		public static void BeginFrame()
		{
			frame = new List<Record>();
			sliderCount = 0;
			lastRect = new Rect();
			groups.Clear();
			areas.Clear();
			GUI.enabled = true;
			GUI.color = Color.white;
			GUI.matrix = Matrix4x4.identity;
			Event.current = new Event { type = EventType.Repaint };
		}

		/// <summary>After the frame's OnGUI calls: the frame's controls become LastFrame.</summary>
		public static void EndFrame()
		{
			LastFrame = frame;
			frame = new List<Record>();
		}

		/// <summary>Forgets everything, the default skin's styles included.</summary>
		public static void Reset()
		{
			BeginFrame();
			LastFrame = new List<Record>();
			pendingClick = null;
			PendingClickPoint = null;
			ClickTaken = false;
			pendingSlide = null;
			SlideValue = 0;
			SlideTaken = false;
			GUI.defaultSkin = null;
			GUI.skin = null;
		}

		/// <summary>The `screen` line: #N kind name [value] [disabled]; an empty name shows as "".</summary>
		public static string Format(Record record, int index)
		{
			string line = "#" + index + " " + record.Kind + " " + (string.IsNullOrEmpty(record.Name) ? "\"\"" : record.Name);
			if (!string.IsNullOrEmpty(record.Value)) line += " " + record.Value;
			if (record.Disabled) line += " disabled";
			return line;
		}

		internal static string NameOf(string text, Texture image, GUIStyle style)
		{
			if (!string.IsNullOrEmpty(text)) return text;
			if (image) return image.name ?? "";
			if (style != null && style.normal != null && style.normal.background) return style.normal.background.name ?? "";
			return "";
		}

		/// <summary>Records a control; true when it takes the pending click. Buttons, toggles and
		/// grid cells take any click; other controls only a click with a point.</summary>
		internal static bool Control(string kind, string name, Rect rect, bool interactive)
		{
			int index = frame.Count;
			bool disabled = !GUI.enabled;
			frame.Add(new Record { Kind = kind, Name = name ?? "", Value = "", Disabled = disabled });
			lastRect = rect;
			if (disabled || ClickTaken || pendingClick == null) return false;
			int n;
			bool match = pendingClick.Length > 1 && pendingClick[0] == '#'
				&& int.TryParse(pendingClick.Substring(1), NumberStyles.None, CultureInfo.InvariantCulture, out n)
				? n == index : pendingClick == name;
			if (!match || (!interactive && PendingClickPoint == null)) return false;
			ClickTaken = true;
			if (PendingClickPoint.HasValue)
			{
				Vector2 p = PendingClickPoint.Value;
				Event.current = new Event { type = EventType.MouseDown, mousePosition = new Vector2(rect.x + p.x, rect.y + p.y) };
			}
			return true;
		}

		internal static void SetLastValue(string value)
		{
			if (frame.Count > 0) frame[frame.Count - 1].Value = value;
		}

		/// <summary>One record a cell; returns the clicked cell's index, else the given one.</summary>
		internal static int Grid(string kind, int selected, string[] texts, Texture[] images, GUIStyle style, Rect[] cells, Rect whole)
		{
			style = style ?? GUIStyle.none;
			int first = frame.Count;
			for (int i = 0; i < cells.Length; i++)
			{
				string text = texts != null ? texts[i] : null;
				Texture image = images != null ? images[i] : null;
				if (Control(kind, NameOf(text, image, style), cells[i], true)) selected = i;
			}
			for (int i = 0; i < cells.Length; i++) frame[first + i].Value = i == selected ? "selected" : "";
			lastRect = whole;
			return selected;
		}

		/// <summary>A GUILayout grid: cells the size of Width/Height shared out, else of the
		/// largest cell content, laid from 0,0.</summary>
		internal static int LayoutGrid(string kind, int selected, string[] texts, Texture[] images, int xCount, GUIStyle style, GUILayoutOption[] options)
		{
			style = style ?? GUIStyle.none;
			int n = texts != null ? texts.Length : images != null ? images.Length : 0;
			xCount = Math.Max(1, xCount);
			int rows = Math.Max(1, (n + xCount - 1) / xCount);
			float cw = 0, ch = 0;
			for (int i = 0; i < n; i++)
			{
				Vector2 size = style.CalcSize(texts != null ? new GUIContent(texts[i]) : new GUIContent(images[i]));
				cw = Math.Max(cw, size.x);
				ch = Math.Max(ch, size.y);
			}
			foreach (GUILayoutOption o in options ?? new GUILayoutOption[0])
			{
				if (o.isWidth) cw = o.value / xCount;
				else ch = o.value / rows;
			}
			var cells = new Rect[n];
			for (int i = 0; i < n; i++) cells[i] = new Rect((i % xCount) * cw, (i / xCount) * ch, cw, ch);
			return Grid(kind, selected, texts, images, style, cells, new Rect(0, 0, cw * xCount, ch * rows));
		}

		/// <summary>A GUILayout control's rect: at 0,0, sized by Width/Height, else by CalcSize
		/// (the image's size for an image).</summary>
		internal static Rect LayoutRect(string text, Texture image, GUIStyle style, GUILayoutOption[] options)
		{
			style = style ?? GUIStyle.none;
			Vector2 size = style.CalcSize(image ? new GUIContent(image) : new GUIContent(text));
			foreach (GUILayoutOption o in options ?? new GUILayoutOption[0])
			{
				if (o.isWidth) size.x = o.value;
				else size.y = o.value;
			}
			return new Rect(0, 0, size.x, size.y);
		}

		internal static float Slider(float value, float left, float right, Rect rect, GUIStyle style)
		{
			int n = sliderCount++;
			Control("HorizontalSlider", NameOf(null, null, style), rect, false);
			if (GUI.enabled && !SlideTaken && pendingSlide == n)
			{
				value = Math.Min(Math.Max(SlideValue, Math.Min(left, right)), Math.Max(left, right));
				SlideTaken = true;
			}
			SetLastValue(string.Format(CultureInfo.InvariantCulture, "{0:0.####} ({1:0.####}..{2:0.####})", value, left, right));
			return value;
		}
	}
}
