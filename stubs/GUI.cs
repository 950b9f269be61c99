// Stand-in for Unity's immediate-mode GUI (UnityEngine.GUI and its styles), not Unity: only the members
// that the game's scripts call. Each control drawn in a frame is recorded, in order, for the host to print;
// the host names the button to click and the text to type.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public delegate void WindowFunction (int id);

		public static Matrix4x4 matrix;
		public static GUISkin skin = new GUISkin ();
		public static Color backgroundColor;
		// What the frame drew, and the click and text the host has pending.
		public static readonly List<string> drawn = new List<string> ();
		public static string click;
		public static int textField;
		public static string text;
		static int buttons, fields;

		public static void BeginFrame ()
		{
			drawn.Clear ();
			buttons = fields = 0;
		}

		public static bool Button (Rect position, string text)
		{
			return Button (position, new GUIContent (text));
		}

		// A button is named by its text, else by its image, else by its background.
		public static bool Button (Rect position, GUIContent content)
		{
			string label = content.text != "" ? content.text : content.image != null ? content.image.name : skin.button.normal.background?.name;
			buttons++;
			drawn.Add ("[" + buttons + "] " + label);
			if (click != "#" + buttons && click != label)
				return false;
			click = null;
			return true;
		}

		public static void Box (Rect position, string text)
		{
			if (!string.IsNullOrEmpty (text))
				drawn.Add (text);
		}

		public static void Box (Rect position, string text, GUIStyle style)
		{
			Box (position, text);
		}

		public static string TextField (Rect position, string text)
		{
			fields++;
			if (textField == fields) {
				text = GUI.text;
				textField = 0;
			}
			drawn.Add ("{" + fields + "} " + text);
			return text;
		}

		public static Rect Window (int id, Rect clientRect, WindowFunction func, string title)
		{
			drawn.Add ("== " + title + " ==");
			func (id);
			return clientRect;
		}

		public static float VerticalScrollbar (Rect position, float value, float size, float topValue, float bottomValue)
		{
			return value;
		}

		public static Vector2 BeginScrollView (Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			return scrollPosition;
		}

		public static void EndScrollView ()
		{
		}
	}

	public static class GUILayout
	{
		public static void BeginArea (Rect screenRect)
		{
		}

		public static void EndArea ()
		{
		}

		public static void BeginVertical ()
		{
		}

		public static void EndVertical ()
		{
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle button = new GUIStyle (), box = new GUIStyle ();
	}

	public class GUIStyleState
	{
		public Texture2D background;
		public Color textColor;
	}

	public enum TextAnchor
	{
		UpperLeft,
		MiddleCenter
	}

	public class GUIStyle
	{
		public int fontSize;
		public TextAnchor alignment;
		public bool wordWrap;
		public Font font;
		public GUIStyleState normal = new GUIStyleState (), hover = new GUIStyleState (), active = new GUIStyleState ();

		public GUIStyle ()
		{
		}

		public GUIStyle (GUIStyle other)
		{
			fontSize = other.fontSize;
			alignment = other.alignment;
			wordWrap = other.wordWrap;
			font = other.font;
			normal = new GUIStyleState { background = other.normal.background, textColor = other.normal.textColor };
		}

		// The height of the text's lines.
		public float CalcHeight (GUIContent content, float width)
		{
			return content.text.Split ('\n').Length * (fontSize + 4);
		}
	}

	[Serializable]
	public class GUIContent
	{
		public string text = "";
		public Texture image;

		public GUIContent ()
		{
		}

		public GUIContent (string text)
		{
			this.text = text;
		}
	}
}
