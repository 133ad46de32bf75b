// Stand-in for the Unity engine's immediate-mode GUI (GUI, Event): draws are recorded, not
// rendered, and GUI.Button answers a mouse release inside its rect.
namespace UnityEngine
{
	/// <summary>One draw of the last repaint pass: a texture's name or a label's text.</summary>
	public readonly record struct GUIDraw(string what, Rect rect, float alpha);

	internal enum EventType
	{
		Repaint,
		MouseDown,
		MouseUp
	}

	public class Event
	{
		public static readonly Event current = new Event();
		public Vector2 mousePosition;
		internal EventType type;
	}

	public static class GUI
	{
		public static int depth;
		public static Color color = Color.white;
		public static GUISkin skin = new GUISkin();

		public static void DrawTexture(Rect position, Texture image)
		{
			Record(image ? image.name : "(none)", position);
		}

		public static void Label(Rect position, string text)
		{
			Record("\"" + text + "\"", position);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Label(position, text);
		}

		public static bool Button(Rect position, Texture image, GUIStyle style)
		{
			DrawTexture(position, image);
			return Event.current.type == EventType.MouseUp && position.Contains(Event.current.mousePosition);
		}

		static void Record(string what, Rect position)
		{
			if (Event.current.type == EventType.Repaint)
			{
				Engine.Draws.Add(new GUIDraw(what, position, color.a));
			}
		}
	}
}
