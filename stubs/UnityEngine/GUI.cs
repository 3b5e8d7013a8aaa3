// A stand-in for the Unity engine, not the engine itself: the old immediate-mode GUI. Nothing is
// drawn; buttons take the frame's tap and labels keep their texts for the host.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
        }
    }

    public class GUITexture : Component
    {
    }

    public class GUIStyle
    {
    }

    public struct Rect
    {
        internal readonly float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public static Vector3 zero => default;
    }

    // Rotation is left out: identity is all the scripts pass.
    public struct Quaternion
    {
        public static Quaternion identity => default;
    }

    public struct Matrix4x4
    {
        internal Vector3 position, scale;

        internal static readonly Matrix4x4 identity = TRS(Vector3.zero, Quaternion.identity, new Vector3 { x = 1, y = 1, z = 1 });

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { position = pos, scale = s };
    }

    public static class GUI
    {
        internal static (float x, float y)? tap;
        internal static readonly List<string> labels = new List<string>();

        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        // True in the pass that holds a tap inside the rect; the first button that takes the tap uses it up.
        public static bool Button(Rect position, string text, GUIStyle style)
        {
            if (tap is not (float tapX, float tapY)) return false;
            float x = (tapX - matrix.position.x) / matrix.scale.x, y = (tapY - matrix.position.y) / matrix.scale.y;
            if (x < position.x || x >= position.x + position.width || y < position.y || y >= position.y + position.height) return false;
            tap = null;
            return true;
        }

        public static void Label(Rect position, string text, GUIStyle style) => labels.Add(text);

        public static void DrawTexture(Rect position, Texture image)
        {
        }

        public static void Box(Rect position, string text)
        {
        }
    }
}
