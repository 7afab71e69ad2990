// Stand-in for the Unity engine: vectors and rotations, the math handed to System.Numerics.
using System;
using N = System.Numerics;

namespace UnityEngine
{
    /// <summary>
    /// Unlike Unity's Vector3, this one defines no == or != operators, so comparing vectors that
    /// way builds only against Unity.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        internal Vector3(N.Vector3 v) : this(v.X, v.Y, v.Z) { }
        internal N.Vector3 V => new N.Vector3(x, y, z);

        public static Vector3 zero => default;
        public static Vector3 up => new Vector3(0, 1, 0);
        public static Vector3 down => new Vector3(0, -1, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public float magnitude => V.Length();
        public Vector3 normalized => magnitude > 1e-6f ? this / magnitude : zero;

        public static float Dot(Vector3 a, Vector3 b) => N.Vector3.Dot(a.V, b.V);
        public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(N.Vector3.Cross(a.V, b.V));
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.V + b.V);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.V - b.V);
        public static Vector3 operator -(Vector3 a) => new Vector3(-a.V);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.V * d);
        public static Vector3 operator *(float d, Vector3 a) => new Vector3(a.V * d);
        public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.V / d);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Quaternion
    {
        N.Quaternion q;

        Quaternion(N.Quaternion q) { this.q = q; }

        public static Quaternion identity => new Quaternion(N.Quaternion.Identity);
        public static Quaternion Inverse(Quaternion a) => new Quaternion(N.Quaternion.Inverse(a.q));
        public static Quaternion AngleAxis(float degrees, Vector3 axis) =>
            new Quaternion(N.Quaternion.CreateFromAxisAngle(axis.normalized.V, degrees * MathF.PI / 180));

        public static Quaternion FromToRotation(Vector3 from, Vector3 to)
        {
            Vector3 a = from.normalized, b = to.normalized, axis = Vector3.Cross(a, b);
            if (axis.magnitude > 1e-6f) return AngleAxis(MathF.Atan2(axis.magnitude, Vector3.Dot(a, b)) * 180 / MathF.PI, axis);
            // parallel: no turn, or half a turn about any axis square to them
            return Vector3.Dot(a, b) > 0 ? identity : AngleAxis(180, Vector3.Cross(a, MathF.Abs(a.x) < 0.9f ? Vector3.right : Vector3.up));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new Quaternion(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)));
        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
        public static Vector3 operator *(Quaternion a, Vector3 v) => new Vector3(N.Vector3.Transform(v.V, a.q));
    }
}
