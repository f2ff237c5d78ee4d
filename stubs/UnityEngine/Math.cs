// Stand-in for Unity's math types (Vector2, Vector3, Quaternion, Ray, Bounds, Mathf, Random): left-handed,
// y up, z forward, angles in degrees and Euler rotations applied Z, then X, then Y, as in Unity.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 zero
        {
            get { return new Vector2(0, 0); }
        }

        public static Vector2 one
        {
            get { return new Vector2(1, 1); }
        }

        public static Vector2 operator -(Vector2 a)
        {
            return new Vector2(-a.x, -a.y);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00})", x, y);
        }
    }


    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }

        internal Vector3 normalized
        {
            // A zero vector gives NaN components in this stub, since it divides by a zero length,
            // unlike Unity, which gives Vector3.zero. A Ray with a zero direction, or LookRotation
            // with a zero forward, carries those NaNs on.
            get { return this * (1 / (float)Math.Sqrt(Dot(this, this))); }
        }

        internal static float Dot(Vector3 a, Vector3 b)
        {
            return a.x * b.x + a.y * b.y + a.z * b.z;
        }

        internal static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
        }
    }


    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        internal static readonly Quaternion identity = new Quaternion { w = 1 };

        /// <summary>
        /// Turns by z about Z, then by x about X, then by y about Y.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return Axis(new Vector3(0, 1, 0), y) * Axis(new Vector3(1, 0, 0), x) * Axis(new Vector3(0, 0, 1), z);
        }

        static Quaternion Axis(Vector3 axis, float angle)
        {
            float half = angle * (float)Math.PI / 360;
            var sin = (float)Math.Sin(half);
            return new Quaternion { x = axis.x * sin, y = axis.y * sin, z = axis.z * sin, w = (float)Math.Cos(half) };
        }

        /// <summary>
        /// The rotation whose forward is forward and whose up leans to up.
        /// </summary>
        internal static Quaternion LookRotation(Vector3 forward, Vector3 up)
        {
            forward = forward.normalized;
            // Yaw and pitch give the forward; the roll then turns the right axis onto up × forward.
            var turn = Euler(Degrees(Math.Asin(-forward.y)), Degrees(Math.Atan2(forward.x, forward.z)), 0);
            var right = Vector3.Cross(up, forward);
            float roll = Degrees(Math.Atan2(Vector3.Dot(right, turn * new Vector3(0, 1, 0)), Vector3.Dot(right, turn * new Vector3(1, 0, 0))));
            return turn * Euler(0, 0, roll);
        }

        /// <summary>
        /// The Euler angles, each 0..360, that Euler turns back into this rotation.
        /// </summary>
        internal Vector3 eulerAngles
        {
            get
            {
                double pitch = Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1));
                double yaw = Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                double roll = Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
            }
        }

        static float Degrees(double radians)
        {
            return (float)((radians * 180 / Math.PI + 360) % 360);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion
            {
                x = a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                y = a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
                z = a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
                w = a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z
            };
        }

        public static Vector3 operator *(Quaternion rotation, Vector3 point)
        {
            var axis = new Vector3(rotation.x, rotation.y, rotation.z);
            var twice = Vector3.Cross(axis, point) * 2;
            return point + twice * rotation.w + Vector3.Cross(axis, twice);
        }
    }


    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }

        public Vector3 origin { get; }

        public Vector3 direction { get; }
    }


    public struct Bounds
    {
        public Vector3 center { get; set; }

        public Vector3 size { get; set; }

        public Vector3 min
        {
            get { return center - size * 0.5f; }
            set { SetMinMax(value, max); }
        }

        public Vector3 max
        {
            get { return center + size * 0.5f; }
            set { SetMinMax(min, value); }
        }

        void SetMinMax(Vector3 min, Vector3 max)
        {
            size = max - min;
            center = min + size * 0.5f;
        }
    }


    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }


    /// <summary>
    /// Only named by the scripts' using aliases.
    /// </summary>
    public static class Random
    {
    }
}
