// Stand-in for the engine library's 3D vector (w is carried along as the engine's fourth lane).
using System;

namespace TaleWorlds.Library
{
    public struct Vec3
    {
        public float x;

        public float y;

        public float z;

        public float w;

        public Vec3(float x, float y, float z = 0f, float w = -1f)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public float LengthSquared
        {
            get { return x * x + y * y + z * z; }
        }

        public float Length
        {
            get { return (float)Math.Sqrt(LengthSquared); }
        }

        public Vec2 AsVec2
        {
            get { return new Vec2(x, y); }
        }

        /// <summary>
        /// Scales the vector to length 1 and returns its old length; a zero vector stays zero.
        /// </summary>
        public float Normalize()
        {
            float length = Length;
            if (length > 0f)
            {
                x /= length;
                y /= length;
                z /= length;
            }
            return length;
        }

        public void RotateAboutZ(float radian)
        {
            float cos = (float)Math.Cos(radian);
            float sin = (float)Math.Sin(radian);
            float oldX = x;
            x = oldX * cos - y * sin;
            y = oldX * sin + y * cos;
        }

        public float DistanceSquared(Vec3 v)
        {
            return (this - v).LengthSquared;
        }

        public static float DotProduct(Vec3 v1, Vec3 v2)
        {
            return v1.x * v2.x + v1.y * v2.y + v1.z * v2.z;
        }

        public static Vec3 CrossProduct(Vec3 va, Vec3 vb)
        {
            return new Vec3(va.y * vb.z - va.z * vb.y, va.z * vb.x - va.x * vb.z, va.x * vb.y - va.y * vb.x);
        }

        public static Vec3 operator +(Vec3 v1, Vec3 v2)
        {
            return new Vec3(v1.x + v2.x, v1.y + v2.y, v1.z + v2.z);
        }

        public static Vec3 operator -(Vec3 v1, Vec3 v2)
        {
            return new Vec3(v1.x - v2.x, v1.y - v2.y, v1.z - v2.z);
        }

        public static Vec3 operator -(Vec3 v)
        {
            return new Vec3(-v.x, -v.y, -v.z);
        }

        public static Vec3 operator *(Vec3 v, float f)
        {
            return new Vec3(v.x * f, v.y * f, v.z * f);
        }

        public static Vec3 operator *(float f, Vec3 v)
        {
            return v * f;
        }
    }
}
