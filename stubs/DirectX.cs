// Stand-in for Managed DirectX's Microsoft.DirectX namespace (vectors, matrices, errors): the real library is not
// served by any registry and cannot run here. Only the members that the editor calls are present.
using System;

namespace Microsoft.DirectX
{
    public class DirectXException : Exception
    {
        public DirectXException(string message) : base(message) { }
    }

    /// <summary>Raw vertex data of a locked buffer; only the mesh loading code names it.</summary>
    public class GraphicsStream
    {
    }

    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z)
        {
            X = x; Y = y; Z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        /// <summary>
        /// Subtract, Dot and Cross are internal in this stub, but Managed DirectX's Vector3 makes
        /// them public, so code outside this assembly cannot call them here.
        /// </summary>
        internal static Vector3 Subtract(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        internal static float Dot(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        internal static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        /// <summary>The vector scaled to unit length; a zero vector stays zero.</summary>
        public static Vector3 Normalize(Vector3 v)
        {
            float length = (float)Math.Sqrt(Dot(v, v));
            return length == 0 ? v : new Vector3(v.X / length, v.Y / length, v.Z / length);
        }
    }

    /// <summary>A 4x4 matrix for row vectors (v * M), left-handed, as Direct3D uses it.</summary>
    public struct Matrix
    {
        public float M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44;

        public static Matrix Identity
        {
            get
            {
                Matrix m = new Matrix();
                m.M11 = m.M22 = m.M33 = m.M44 = 1;
                return m;
            }
        }

        private float[] ToArray()
        {
            return new float[] { M11, M12, M13, M14, M21, M22, M23, M24, M31, M32, M33, M34, M41, M42, M43, M44 };
        }

        private static Matrix FromArray(float[] a)
        {
            Matrix m = new Matrix();
            m.M11 = a[0]; m.M12 = a[1]; m.M13 = a[2]; m.M14 = a[3];
            m.M21 = a[4]; m.M22 = a[5]; m.M23 = a[6]; m.M24 = a[7];
            m.M31 = a[8]; m.M32 = a[9]; m.M33 = a[10]; m.M34 = a[11];
            m.M41 = a[12]; m.M42 = a[13]; m.M43 = a[14]; m.M44 = a[15];
            return m;
        }

        public static Matrix operator *(Matrix left, Matrix right)
        {
            float[] a = left.ToArray(), b = right.ToArray(), r = new float[16];
            for (int row = 0; row < 4; row++)
                for (int col = 0; col < 4; col++)
                    for (int k = 0; k < 4; k++)
                        r[row * 4 + col] += a[row * 4 + k] * b[k * 4 + col];
            return FromArray(r);
        }

        public static Matrix RotationX(float angle)
        {
            Matrix m = Identity;
            m.M22 = (float)Math.Cos(angle); m.M23 = (float)Math.Sin(angle);
            m.M32 = -m.M23; m.M33 = m.M22;
            return m;
        }

        public static Matrix RotationY(float angle)
        {
            Matrix m = Identity;
            m.M11 = (float)Math.Cos(angle); m.M31 = (float)Math.Sin(angle);
            m.M13 = -m.M31; m.M33 = m.M11;
            return m;
        }

        public static Matrix RotationZ(float angle)
        {
            Matrix m = Identity;
            m.M11 = (float)Math.Cos(angle); m.M12 = (float)Math.Sin(angle);
            m.M21 = -m.M12; m.M22 = m.M11;
            return m;
        }

        public static Matrix LookAtLH(Vector3 eye, Vector3 target, Vector3 up)
        {
            Vector3 z = Vector3.Normalize(Vector3.Subtract(target, eye));
            Vector3 x = Vector3.Normalize(Vector3.Cross(up, z));
            Vector3 y = Vector3.Cross(z, x);
            return FromArray(new float[] {
                x.X, y.X, z.X, 0,
                x.Y, y.Y, z.Y, 0,
                x.Z, y.Z, z.Z, 0,
                -Vector3.Dot(x, eye), -Vector3.Dot(y, eye), -Vector3.Dot(z, eye), 1 });
        }

        public static Matrix PerspectiveFovLH(float fieldOfViewY, float aspectRatio, float znear, float zfar)
        {
            float yScale = 1 / (float)Math.Tan(fieldOfViewY / 2);
            Matrix m = new Matrix();
            m.M11 = yScale / aspectRatio;
            m.M22 = yScale;
            m.M33 = zfar / (zfar - znear);
            m.M34 = 1;
            m.M43 = -znear * zfar / (zfar - znear);
            return m;
        }
    }
}
