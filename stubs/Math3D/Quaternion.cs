// Stand-in for OgreDotNet's Math3D library (not available here): the quaternion members that the
// project and the OgreDotNet stand-in call, with Ogre's arithmetic.
using System;

namespace Math3D
{
    public struct Quaternion
    {
        public float w;
        public float x;
        public float y;
        public float z;

        public Quaternion(float w, float x, float y, float z)
        {
            this.w = w;
            this.x = x;
            this.y = y;
            this.z = z;
        }

        internal static readonly Quaternion Identity = new Quaternion(1, 0, 0, 0);

        /// <summary>
        /// A turn of angle radians about axis, which is taken to be of unit length.
        /// </summary>
        public static Quaternion FromAngleAxis(float angle, Vector3 axis)
        {
            float half = 0.5f * angle;
            float sin = (float)Math.Sin(half);
            return new Quaternion((float)Math.Cos(half), sin * axis.x, sin * axis.y, sin * axis.z);
        }

        /// <summary>
        /// The quaternion of the rotation whose matrix has the three axes as its columns.
        /// </summary>
        internal static Quaternion FromAxes(Vector3 xAxis, Vector3 yAxis, Vector3 zAxis)
        {
            float[,] m = {
                { xAxis.x, yAxis.x, zAxis.x },
                { xAxis.y, yAxis.y, zAxis.y },
                { xAxis.z, yAxis.z, zAxis.z } };
            float trace = m[0, 0] + m[1, 1] + m[2, 2];
            Quaternion q = new Quaternion();
            if (trace > 0)
            {
                float root = (float)Math.Sqrt(trace + 1);
                q.w = 0.5f * root;
                root = 0.5f / root;
                q.x = (m[2, 1] - m[1, 2]) * root;
                q.y = (m[0, 2] - m[2, 0]) * root;
                q.z = (m[1, 0] - m[0, 1]) * root;
                return q;
            }
            int[] next = { 1, 2, 0 };
            int i = 0;
            if (m[1, 1] > m[0, 0]) i = 1;
            if (m[2, 2] > m[i, i]) i = 2;
            int j = next[i];
            int k = next[j];
            float r = (float)Math.Sqrt(m[i, i] - m[j, j] - m[k, k] + 1);
            float[] v = new float[3];
            v[i] = 0.5f * r;
            r = 0.5f / r;
            q.w = (m[k, j] - m[j, k]) * r;
            v[j] = (m[j, i] + m[i, j]) * r;
            v[k] = (m[k, i] + m[i, k]) * r;
            q.x = v[0];
            q.y = v[1];
            q.z = v[2];
            return q;
        }

        public Matrix3 ToRotationMatrix()
        {
            float tx = x + x, ty = y + y, tz = z + z;
            float twx = tx * w, twy = ty * w, twz = tz * w;
            float txx = tx * x, txy = ty * x, txz = tz * x;
            float tyy = ty * y, tyz = tz * y, tzz = tz * z;
            return new Matrix3(
                1 - (tyy + tzz), txy - twz, txz + twy,
                txy + twz, 1 - (txx + tzz), tyz - twx,
                txz - twy, tyz + twx, 1 - (txx + tyy));
        }

        /// <summary>
        /// The inverse rotation; a zero quaternion gives a zero quaternion.
        /// </summary>
        public Quaternion Inverse()
        {
            float norm = w * w + x * x + y * y + z * z;
            if (norm > 0)
            {
                return new Quaternion(w / norm, -x / norm, -y / norm, -z / norm);
            }
            return new Quaternion();
        }

        internal Quaternion Normalized()
        {
            float length = (float)Math.Sqrt(w * w + x * x + y * y + z * z);
            // A zero quaternion is returned unchanged here, where Ogre's normalise divides by its
            // zero length.
            if (length == 0)
            {
                return this;
            }
            return new Quaternion(w / length, x / length, y / length, z / length);
        }

        public static Quaternion Multiply(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z,
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x);
        }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return Multiply(a, b);
        }

        /// <summary>
        /// Turns v by this quaternion with Ogre's formula, so a zero quaternion leaves v as it is.
        /// </summary>
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 qvec = new Vector3(q.x, q.y, q.z);
            Vector3 uv = qvec.Cross(v);
            Vector3 uuv = qvec.Cross(uv);
            return v + uv * (2.0f * q.w) + uuv * 2.0f;
        }

        /// <summary>
        /// Spherical interpolation from a to b along the shorter arc.
        /// </summary>
        internal static Quaternion Slerp(float t, Quaternion a, Quaternion b)
        {
            float cos = a.w * b.w + a.x * b.x + a.y * b.y + a.z * b.z;
            // This stub always flips b to take the shorter arc, while Ogre's Slerp does so only
            // when shortestPath is requested, which is off by default. It also normalizes the
            // result in both branches, where Ogre does so only in the near-linear one.
            if (cos < 0)
            {
                cos = -cos;
                b = new Quaternion(-b.w, -b.x, -b.y, -b.z);
            }
            float wa, wb;
            if (cos < 0.9999f)
            {
                float angle = (float)Math.Acos(cos);
                float sin = (float)Math.Sin(angle);
                wa = (float)Math.Sin((1 - t) * angle) / sin;
                wb = (float)Math.Sin(t * angle) / sin;
            }
            else
            {
                wa = 1 - t;
                wb = t;
            }
            return new Quaternion(wa * a.w + wb * b.w, wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z).Normalized();
        }

        public override string ToString()
        {
            return String.Format(System.Globalization.CultureInfo.InvariantCulture, "({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", w, x, y, z);
        }
    }
}
