// Stands in for the Unity engine, which is not on these machines: the value types and maths the scripts use.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        /// <summary>
        /// Exact comparison, unlike Unity, which counts vectors closer than 1e-5 as equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
        public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
        public override bool Equals(object other) => other is Vector3 v && this == v;
        public override int GetHashCode() => (x, y, z).GetHashCode();
    }

    // Holds a rotation as its Euler angles in degrees (pitch x, yaw y, roll z), each kept in 0..360.
    public struct Quaternion
    {
        readonly Vector3 angles;

        internal Quaternion(Vector3 euler) => angles = new Vector3(Wrap(euler.x), Wrap(euler.y), Wrap(euler.z));

        public static Quaternion identity => default;
        internal Vector3 euler => angles;

        internal Vector3 forward
        {
            get
            {
                double pitch = angles.x * Math.PI / 180, yaw = angles.y * Math.PI / 180;
                return new Vector3((float)(Math.Cos(pitch) * Math.Sin(yaw)), (float)-Math.Sin(pitch), (float)(Math.Cos(pitch) * Math.Cos(yaw)));
            }
        }

        static float Wrap(float degrees) => (degrees % 360 + 360) % 360;
        /// <summary>
        /// Compares the stored angles exactly; Unity's == counts rotations equal when their dot
        /// product is within a tiny margin of 1.
        /// </summary>
        public static bool operator ==(Quaternion a, Quaternion b) => a.angles == b.angles;
        public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1, 1);
        public static Color red => new Color(1, 0, 0, 1);

        public static Color Lerp(Color a, Color b, float t)
        {
            t = Math.Clamp(t, 0, 1);
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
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
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        /// <summary>
        /// NextDouble is below 1, so max is never returned, unlike Unity's float Range, which
        /// includes it.
        /// </summary>
        public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
    }

    public static class Mathf
    {
        public static float Round(float f) => (float)Math.Round(f);
    }
}
