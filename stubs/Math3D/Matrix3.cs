// Stand-in for OgreDotNet's Math3D library (not available here): the 3x3 matrix that a rotation
// gives, and a row vector times it.
namespace Math3D
{
    public struct Matrix3
    {
        public float m00, m01, m02;
        public float m10, m11, m12;
        public float m20, m21, m22;

        public Matrix3(float m00, float m01, float m02, float m10, float m11, float m12, float m20, float m21, float m22)
        {
            this.m00 = m00; this.m01 = m01; this.m02 = m02;
            this.m10 = m10; this.m11 = m11; this.m12 = m12;
            this.m20 = m20; this.m21 = m21; this.m22 = m22;
        }

        /// <summary>
        /// The row vector v times the matrix m.
        /// </summary>
        public static Vector3 Multiply(Vector3 v, Matrix3 m)
        {
            return new Vector3(
                v.x * m.m00 + v.y * m.m10 + v.z * m.m20,
                v.x * m.m01 + v.y * m.m11 + v.z * m.m21,
                v.x * m.m02 + v.y * m.m12 + v.z * m.m22);
        }
    }
}
