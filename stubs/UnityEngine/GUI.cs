// Stand-in for Unity's immediate-mode GUI (UnityEngine: GUI, GUIStyle, GUISkin, RectOffset,
// GUIUtility, GUITexture, GUIText, Texture, Texture2D, TextAnchor). Nothing is rendered: every
// draw is recorded in Host.screen, and the frame's click goes to the first control under it.
namespace UnityEngine
{
	public static class GUI
	{
		static readonly GUISkin builtinSkin = new GUISkin();
		static GUISkin current = builtinSkin;
		static bool clickFree;
		static Vector2 clickPoint;

		/// <summary>Never null: setting null brings back the built-in skin.</summary>
		public static GUISkin skin { get { return current; } set { current = value ?? builtinSkin; } }

		internal static void BeginFrame()
		{
			Host.screen.Clear();
			clickFree = Input.GetMouseButtonDown(0);
			clickPoint = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		}

		static void Draw(string kind, Rect position, string text, string name)
		{
			Host.screen.Add(new Host.Drawn { kind = kind, rect = position, text = text, name = name });
		}

		/// <summary>Draws a control and tells whether it takes the frame's click.</summary>
		static bool Control(string kind, Rect position, string text, string name)
		{
			Draw(kind, position, text, name);
			if (!clickFree || !position.Contains(clickPoint))
				return false;
			clickFree = false;
			return true;
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("texture", position, "", image ? image.name : "none");
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("label", position, text, style.name);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Control("button", position, text, style.name);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			return Control("button", position, "", image.name + " " + style.name);
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			return Control("toggle", position, value ? "on" : "off", style.name) ? !value : value;
		}

		/// <summary>A click on the bar sets the value from where it lies between left and right.</summary>
		public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue)
		{
			if (Control("scrollbar", position, value.ToString("0"), skin.horizontalScrollbar.name))
				value = leftValue + (clickPoint.x - position.x) / position.width * (rightValue - leftValue);
			return value;
		}
	}

	public static class GUIUtility
	{
		/// <summary>Nothing is rendered here, so the rotated GUI matrix is not kept.</summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
		}
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public float fixedWidth;
		public float fixedHeight;
		public RectOffset overflow = new RectOffset();
		public TextAnchor alignment;
	}

	public class RectOffset
	{
		public int top;
		public int bottom;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
		public GUIStyle label = new GUIStyle();
		public GUIStyle horizontalSlider = new GUIStyle();
		public GUIStyle horizontalScrollbar = new GUIStyle();
		public GUIStyle horizontalScrollbarThumb = new GUIStyle();
	}

	public enum TextAnchor
	{
		MiddleCenter
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	/// <summary>Centred on its transform's position (0 to 1 of the screen), as wide and tall as its
	/// localScale's share of the screen.</summary>
	public class GUITexture : Behaviour
	{
		public Texture texture;

		public bool HitTest(Vector2 screenPosition)
		{
			Vector3 centre = transform.position, size = transform.localScale;
			return new Rect((centre.x - size.x / 2) * Screen.width, (centre.y - size.y / 2) * Screen.height,
				size.x * Screen.width, size.y * Screen.height).Contains(screenPosition);
		}
	}
}
