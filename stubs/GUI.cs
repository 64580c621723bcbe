// Stand-in for the Unity engine's immediate-mode GUI. Nothing is drawn: each control is recorded
// (kind, rect, text) for the host, and a button reports the click that the host put in Event.current.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;

		// What this GUI event drew, in order; the host clears it before each event.
		public static List<(string kind, Rect rect, string text)> drawn = new List<(string kind, Rect rect, string text)>();

		public static void Box(Rect position, string text)
		{
			drawn.Add(("Box", position, text));
		}

		public static string TextField(Rect position, string text)
		{
			drawn.Add(("TextField", position, text));
			return text;
		}

		public static bool Button(Rect position, string text)
		{
			drawn.Add(("Button", position, text));
			return Clicked(position);
		}

		public static bool RepeatButton(Rect position, string text)
		{
			drawn.Add(("RepeatButton", position, text));
			return Clicked(position);
		}

		// True for the first button that holds the point where the pointer was released in this
		// event; the click is then used up, so no later control in the same event sees it.
		static bool Clicked(Rect position)
		{
			Event e = Event.current;
			if (e == null || e.type != EventType.MouseUp || !position.Contains(e.mousePosition))
				return false;
			e.Use();
			return true;
		}
	}

	public class GUISkin : Object
	{
		public GUIStyle box = new GUIStyle();
		public GUIStyle button = new GUIStyle();
	}

	public class GUIStyle
	{
		public Font font;
		public int fontSize;
	}

	public enum EventType
	{
		MouseUp,
		Repaint,
		Used
	}

	public class Event
	{
		// The GUI event being handled; the host sets it before calling OnGUI.
		public static Event current;

		public EventType type;
		public Vector2 mousePosition;

		public void Use()
		{
			type = EventType.Used;
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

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

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}
}
