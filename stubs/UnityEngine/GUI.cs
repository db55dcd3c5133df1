// Stand-in for the Unity engine: immediate-mode GUI and GUI elements. Nothing is drawn: GUI.Box records the
// rects of the frame, GUI.Button answers a mouse-up inside its rect, GUIElement.HitTest reads viewport space.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public class Texture : Object
	{
		public int width;
		public int height;
	}

	// Takes its size from the PNG header of the bytes it is made from.
	public class Texture2D : Texture
	{
		public Texture2D (byte[] png)
		{
			if (png != null && png.Length >= 24) {
				width = png [16] << 24 | png [17] << 16 | png [18] << 8 | png [19];
				height = png [20] << 24 | png [21] << 16 | png [22] << 8 | png [23];
			}
		}
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	[System.Serializable]
	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState ();

		internal GUIStyle Copy ()
		{
			var copy = new GUIStyle ();
			copy.normal.background = normal.background;
			return copy;
		}
	}

	public class GUISkin : Object
	{
	}

	public static class GUI
	{
		public static int depth;
		public static GUISkin skin;
		// The rects that GUI.Box drew this frame.
		public static readonly List<Rect> boxes = new List<Rect> ();

		public static void Box (Rect position, string text, GUIStyle style)
		{
			boxes.Add (position);
		}

		public static bool Button (Rect position, Texture image)
		{
			return Input.mouseUp && position.Contains (new Vector3 (Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			return Button (position, (Texture)null);
		}
	}

	public class GUIElement : Behaviour
	{
		public Rect pixelInset;

		// The element covers pixelInset placed at its position read in viewport space.
		public bool HitTest (Vector3 screenPosition)
		{
			Vector3 at = transform.position;
			var covered = new Rect (at.x * Screen.width + pixelInset.x, at.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
			return covered.Contains (screenPosition);
		}
	}

	public class GUIText : GUIElement
	{
		public string text = string.Empty;
	}

	public class GUITexture : GUIElement
	{
		public Texture texture;
	}
}
