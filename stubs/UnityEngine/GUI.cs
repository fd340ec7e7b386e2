// Stand-in for Unity's immediate-mode GUI, the engine's renderer, which is not rebuilt: nothing is drawn, the
// texts of the current frame are kept in drawn for the host to read, and the button whose text the host puts
// in pressed is pressed in the next frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static readonly List<string> drawn = new List<string>();
		public static string pressed;

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			return scrollPosition;
		}

		public static void EndScrollView()
		{
		}

		public static void Label(Rect position, string text)
		{
			drawn.Add(text);
		}

		public static bool Button(Rect position, string text)
		{
			drawn.Add(text);
			return text == pressed;
		}
	}
}
