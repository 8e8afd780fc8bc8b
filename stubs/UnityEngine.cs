// Stand-in for the Unity engine: only the members that the scripts in src/ call. It is not the
// engine. No renderer is rebuilt, so the screen is text: GUI and Application write lines on
// standard output. The host (example/) sets Screen, Time and Input.
using System;

namespace UnityEngine
{
    public class MonoBehaviour { }

    // Blank placeholder art.
    public class Texture { }
    public class Texture2D : Texture { }
    public class GUISkin { }

    public struct Color
    {
        public static Color clear => new Color();
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero => new Vector2(0, 0);
        public static Vector2 up => new Vector2(0, 1);

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);

        public static float Distance(Vector2 a, Vector2 b) => Length(a - b);

        /// <summary>
        /// The unsigned angle between the two vectors in degrees, 0..180; 0 when one has no length.
        /// </summary>
        public static float Angle(Vector2 from, Vector2 to)
        {
            float lengths = Length(from) * Length(to);
            if (lengths == 0)
            {
                return 0;
            }
            return MathF.Acos(Math.Clamp((from.x * to.x + from.y * to.y) / lengths, -1f, 1f)) * 180 / MathF.PI;
        }

        private static float Length(Vector2 v) => MathF.Sqrt(v.x * v.x + v.y * v.y);

        public override string ToString() => $"({x}, {y})";
    }

    /// <summary>
    /// A rectangle in GUI coordinates: y is measured down from the top of the screen.
    /// </summary>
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

        public Vector2 center => new Vector2(x + width / 2, y + height / 2);

        public bool Contains(Vector2 point) =>
            point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

        public override string ToString() => $"({x}, {y}, {width}, {height})";
    }

    public static class Screen
    {
        public static int width, height;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Mathf
    {
        public static float Abs(float f) => Math.Abs(f);

        public static bool Approximately(float a, float b) => Math.Abs(a - b) < 1e-6f;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    /// <summary>
    /// position is in pixels from the bottom-left of the screen.
    /// </summary>
    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];

        // In pixels from the bottom-left of the screen.
        public static Vector2 mousePosition;

        // True only in the frame in which the left button went down / up.
        public static bool leftButtonDown, leftButtonUp;

        public static bool GetMouseButtonDown(int button) => button == 0 && leftButtonDown;

        public static bool GetMouseButtonUp(int button) => button == 0 && leftButtonUp;
    }

    public class GUIContent
    {
        public string text;
        public Texture image;

        public GUIContent(string text) : this(text, null) { }

        public GUIContent(string text, Texture image)
        {
            this.text = text;
            this.image = image;
        }
    }

    /// <summary>
    /// Holds only a rotation about a pivot, which is all that the scripts put in GUI.matrix.
    /// </summary>
    public struct Matrix4x4
    {
        public float angle;
        public Vector2 pivot;
    }

    public static class GUIUtility
    {
        public static void RotateAroundPivot(float angle, Vector2 pivotPoint) =>
            GUI.matrix = new Matrix4x4 { angle = GUI.matrix.angle + angle, pivot = pivotPoint };
    }

    public static class GUI
    {
        public static Color backgroundColor;
        public static GUISkin skin;
        public static Matrix4x4 matrix;

        /// <summary>
        /// Writes the button and returns true when the left button is released inside it in this
        /// frame.
        /// </summary>
        public static bool Button(Rect position, GUIContent content)
        {
            Console.WriteLine($"button \"{content.text}\"{(content.image != null ? " with image" : "")} at {position}");
            return Input.GetMouseButtonUp(0)
                && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
        }

        public static void DrawTexture(Rect position, Texture image) =>
            Console.WriteLine($"texture at {position} rotated {matrix.angle} about {matrix.pivot}");
    }

    public static class Application
    {
        // There is no browser.
        public static void OpenURL(string url) => Console.WriteLine("open " + url);
    }
}
