// Stand-in for Unity's UnityEngine: the immediate-mode GUI that the menu and level screens draw with. What
// Button and Label draw in a frame's OnGUI pass is kept as text (Engine.Shown); a Button answers the
// frame's pending click.
namespace UnityEngine
{
	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public static Rect MinMaxRect(float xmin, float ymin, float xmax, float ymax) => new Rect(xmin, ymin, xmax - xmin, ymax - ymin);

		internal bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();

		// A style named in the skin; the stand-in draws no styles.
		public static implicit operator GUIStyle(string str) => new GUIStyle();
	}

	public class GUISkin : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public static class Screen
	{
		/// <summary>
		/// Screen size is fixed at 1024 by 768 here, unlike Unity, where it follows the actual
		/// window.
		/// </summary>
		public static int width => 1024;

		public static int height => 768;
	}

	public static class GUI
	{
		public static GUISkin skin;

		public static Matrix4x4 matrix = Matrix4x4.identity;

		// True when the frame's click, taken through the GUI matrix, lies in the button; the click is then used up.
		public static bool Button(Rect position, string text)
		{
			Engine.shown.Add(text);
			if (Engine.click is not Vector3 click || !position.Contains(matrix.InversePoint(click))) return false;
			Engine.click = null;
			return true;
		}

		public static void Label(Rect position, string text, GUIStyle style) => Engine.shown.Add(text);
	}
}
