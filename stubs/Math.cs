// Stand-in for the game's script host API: the vector types of GTA.Math, with only the members
// that the script calls. Not the real API.
using System;

namespace GTA.Math
{
    public struct Vector2
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }
    }

    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public static Vector3 Zero => new Vector3(0f, 0f, 0f);

        public float Length() => (float)System.Math.Sqrt(X * X + Y * Y + Z * Z);

        public float DistanceTo(Vector3 other) => (this - other).Length();

        public float DistanceTo2D(Vector3 other) => new Vector3(X - other.X, Y - other.Y, 0f).Length();

        /// <summary>A point at the given distance from this one, in a random direction on the ground plane.</summary>
        public Vector3 Around(float distance)
        {
            double angle = Host.Random.NextDouble() * 2 * System.Math.PI;
            return this + new Vector3((float)System.Math.Cos(angle) * distance, (float)System.Math.Sin(angle) * distance, 0f);
        }

        /// <summary>The heading of this way on the ground: degrees counter-clockwise, 0 faces +Y.</summary>
        public float ToHeading() => (float)((System.Math.Atan2(-X, Y) * 180.0 / System.Math.PI + 360.0) % 360.0);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);

        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);

        public static Vector3 operator *(Vector3 a, float factor) => new Vector3(a.X * factor, a.Y * factor, a.Z * factor);

        public override string ToString() => string.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.0}, {1:0.0}, {2:0.0})", X, Y, Z);
    }
}
