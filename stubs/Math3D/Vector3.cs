// Stand-in for OgreDotNet's Math3D library (not available here): the vector members that the
// project and the OgreDotNet stand-in call, with real arithmetic.
using System;

namespace Math3D
{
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

        public static readonly Vector3 Zero = new Vector3(0, 0, 0);
        public static readonly Vector3 UnitX = new Vector3(1, 0, 0);
        public static readonly Vector3 UnitY = new Vector3(0, 1, 0);
        public static readonly Vector3 UnitZ = new Vector3(0, 0, 1);
        public static readonly Vector3 UnitScale = new Vector3(1, 1, 1);

        public float Length
        {
            get { return (float)Math.Sqrt(x * x + y * y + z * z); }
        }

        /// <summary>
        /// Scales the vector to length 1 in place and returns its former length; a zero vector
        /// stays as it is.
        /// </summary>
        public float Normalize()
        {
            float length = Length;
            if (length > 1e-08f)
            {
                x /= length;
                y /= length;
                z /= length;
            }
            return length;
        }

        internal float Dot(Vector3 v)
        {
            return x * v.x + y * v.y + z * v.z;
        }

        internal Vector3 Cross(Vector3 v)
        {
            return new Vector3(y * v.z - z * v.y, z * v.x - x * v.z, x * v.y - y * v.x);
        }

        /// <summary>
        /// The shortest arc quaternion that turns this direction onto dest.
        /// </summary>
        public Quaternion GetRotationTo(Vector3 dest)
        {
            Vector3 v0 = this;
            Vector3 v1 = dest;
            v0.Normalize();
            v1.Normalize();
            float d = v0.Dot(v1);
            if (d >= 1.0f)
            {
                return Quaternion.Identity;
            }
            if (d < 1e-6f - 1.0f)
            {
                // Opposite directions: half a turn about any axis perpendicular to this one.
                Vector3 axis = UnitX.Cross(v0);
                if (axis.Length < 1e-6f)
                {
                    axis = UnitY.Cross(v0);
                }
                axis.Normalize();
                return Quaternion.FromAngleAxis((float)Math.PI, axis);
            }
            float s = (float)Math.Sqrt((1 + d) * 2);
            Vector3 c = v0.Cross(v1);
            Quaternion q = new Quaternion(s * 0.5f, c.x / s, c.y / s, c.z / s);
            return q.Normalized();
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator -(Vector3 a)
        {
            return new Vector3(-a.x, -a.y, -a.z);
        }

        public static Vector3 operator *(Vector3 a, float s)
        {
            return new Vector3(a.x * s, a.y * s, a.z * s);
        }

        public static Vector3 operator *(float s, Vector3 a)
        {
            return a * s;
        }

        /// <summary>
        /// Component by component, as Ogre multiplies scales.
        /// </summary>
        public static Vector3 operator *(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
        }

        public static Vector3 operator /(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x / b.x, a.y / b.y, a.z / b.z);
        }

        public override string ToString()
        {
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###})", x, y, z);
        }
    }
}
