// Stand-in for the Unity engine: the immediate-mode GUI that the scripts in src/ draw with. It draws
// nothing; it records what was drawn for the host to read, and answers buttons from this frame's tap.
using System.Collections.Generic;

namespace UnityEngine {

public class GUIStyle {
	internal readonly string name;
	public GUIStyle(string name) { this.name = name; }
}

public class GUISkin : Object {
	public GUIStyle horizontalScrollbarThumb { get; set; } = new GUIStyle("horizontalScrollbarThumb");
	public GUIStyle verticalSlider { get; set; } = new GUIStyle("verticalSlider");
}

public static class GUI {
	internal static readonly List<string> drawn = new List<string>();
	internal static Vector2? tap;
	internal static Vector2? dragStart;
	internal static Vector2 dragBy;
	static readonly Stack<(Vector2 offset, Rect clip)> scrolls = new Stack<(Vector2, Rect)>();
	static Vector2 offset;
	static Rect clip;

	public static GUISkin skin { get; set; } = new GUISkin();

	internal static void BeginFrame() {
		drawn.Clear();
		scrolls.Clear();
		offset = Vector2.zero;
		clip = new Rect(0, 0, Screen.width, Screen.height);
	}

	/// <summary>True when this frame's tap falls inside; the first button drawn there takes it.</summary>
	public static bool Button(Rect position, string text, GUIStyle style) {
		var shown = Draw("button " + (style == null ? "none" : style.name), position);
		if (tap == null || !clip.Contains(tap.Value) || !shown.Contains(tap.Value)) return false;
		tap = null;
		return true;
	}

	public static void DrawTexture(Rect position, Texture image) {
		Draw("texture " + (image == null ? "none" : image.name), position);
	}

	public static void Label(Rect position, string text, GUIStyle style) {
		Draw("label \"" + text + "\"", position);
	}

	/// <summary>
	/// A drag begun inside the view scrolls it by the distance moved, within the content; inside,
	/// rects are placed in the content's coordinates.
	/// </summary>
	public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect, GUIStyle horizontalScrollbar, GUIStyle verticalScrollbar) {
		var view = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
		if (dragStart != null && view.Contains(dragStart.Value)) {
			scrollPosition.x = Within(scrollPosition.x - dragBy.x, viewRect.width - position.width);
			scrollPosition.y = Within(scrollPosition.y - dragBy.y, viewRect.height - position.height);
		}
		scrolls.Push((offset, clip));
		offset = new Vector2(view.x - scrollPosition.x - viewRect.x, view.y - scrollPosition.y - viewRect.y);
		clip = view;
		return scrollPosition;
	}

	public static void EndScrollView() {
		(offset, clip) = scrolls.Pop();
	}

	static float Within(float value, float most) => System.Math.Max(0, System.Math.Min(value, most));

	static Rect Draw(string what, Rect position) {
		var shown = new Rect(position.x + offset.x, position.y + offset.y, position.width, position.height);
		drawn.Add(what + " " + Engine.Numbers(shown.x, shown.y, shown.width, shown.height));
		return shown;
	}
}
}
