// A stand-in for the Unity engine: the immediate-mode GUI, which records what it draws.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public static GUISkin skin;
        /// What this OnGUI pass drew, in order: "texture" or "button", the texture's or style's name, where.
        public static readonly List<(string kind, string name, Rect rect)> drawn = new List<(string, string, Rect)>();

        public static void DrawTexture(Rect position, Texture image) => drawn.Add(("texture", image.name, position));

        /// True when this pass carries a click inside the button that no control before it took.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            drawn.Add(("button", style.name, position));
            var e = Event.current;
            if (e.type != EventType.MouseUp || !position.Contains(e.mousePosition))
                return false;
            e.Use();
            return true;
        }
    }

    public enum EventType { Repaint, MouseUp, Used }

    public class Event
    {
        public static Event current = new Event();
        public EventType type;
        public Vector2 mousePosition;

        public void Use() => type = EventType.Used;
    }

    public class GUIStyle
    {
        public string name;
    }

    public class GUISkin
    {
        public GUIStyle[] customStyles;
    }

    public class Texture
    {
        public string name;
    }

    public class Texture2D : Texture { }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
    }
}
