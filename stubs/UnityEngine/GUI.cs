// Stand-in for the Unity engine's immediate-mode GUI. Nothing is rendered: each control drawn is
// recorded as a line, and a tap set by the player presses the first button or slider that holds it.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode
	{
		StretchToFill
	}

	public static class GUI
	{
		public static GUISkin skin;
		// The tap of this frame, y from the top; cleared by the control that takes it.
		public static Vector2? tap;
		// The controls drawn in this frame, and the turn that RotateAroundPivot gave those after it.
		public static List<string> drawn = new List<string>();
		public static float rotation;

		static bool Draw(string kind, string content, Rect position)
		{
			drawn.Add(kind + " " + content + " " + position + (rotation != 0 ? " rotated " + rotation.ToString("0.##") : ""));
			return tap.HasValue && position.Contains(tap.Value);
		}

		static bool Press(string content, Rect position)
		{
			if (Draw("Button", content, position))
			{
				tap = null;
				return true;
			}
			return false;
		}

		static string Name(Texture image)
		{
			return "[" + (image ? image.name : "") + "]";
		}

		public static bool Button(Rect position, string text)
		{
			return Press("\"" + text + "\"", position);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Press(Name(image), position);
		}

		public static void Box(Rect position, string text)
		{
			Draw("Box", "\"" + text + "\"", position);
		}

		public static void Box(Rect position, Texture image)
		{
			Draw("Box", Name(image), position);
		}

		public static void Label(Rect position, string text)
		{
			Draw("Label", "\"" + text + "\"", position);
		}

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			if (Draw("Slider", value.ToString("0.##"), position))
			{
				value = leftValue + (tap.Value.x - position.x) / position.width * (rightValue - leftValue);
				tap = null;
			}
			return value;
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect = 0)
		{
			Draw("Texture", Name(image), position);
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			GUI.rotation += angle;
		}
	}
}
