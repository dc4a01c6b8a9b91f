// Stand-in for the Unity engine: immediate-mode GUI calls, recorded as a line each for the start to print.
namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		public static bool enabled = true;
		/// <summary>What this frame drew: kind, text or texture name, and rect in pixels down from the top.</summary>
		public static readonly List<string> drawn = new List<string>();

		static void Draw(string kind, string text, Rect position)
		{
			drawn.Add(kind + (enabled ? "" : " (disabled)") + " \"" + text.Replace("\n", "\\n") + "\" " + position);
		}

		public static void Box(Rect position, string text)
		{
			Draw("Box", text, position);
		}

		/// <summary>
		/// True when this frame's mouse press falls inside the rect and the GUI is enabled.
		/// </summary>
		public static bool Button(Rect position, string text)
		{
			Draw("Button", text, position);
			float x = Input.mousePosition.x;
			float y = Screen.height - Input.mousePosition.y;
			return enabled && Input.mouseButtonDown && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}

		public static void TextArea(Rect position, string text, GUIStyle style)
		{
			Draw("TextArea", text, position);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("DrawTexture", image.name, position);
		}
	}
}
