// Stand-in for the engine library's 3x3 rotation/scale matrix: rows s (side), f (forward), u (up).
using System;

namespace TaleWorlds.Library
{
    public struct Mat3
    {
        public Vec3 s;

        public Vec3 f;

        public Vec3 u;

        public Mat3(Vec3 s, Vec3 f, Vec3 u)
        {
            this.s = s;
            this.f = f;
            this.u = u;
        }

        public static Mat3 Identity
        {
            get { return new Mat3(new Vec3(1f, 0f, 0f), new Vec3(0f, 1f, 0f), new Vec3(0f, 0f, 1f)); }
        }

        public void RotateAboutUp(float radian)
        {
            float cos = (float)Math.Cos(radian);
            float sin = (float)Math.Sin(radian);
            Vec3 oldS = s;
            s = oldS * cos + f * sin;
            f = f * cos - oldS * sin;
        }

        public void RotateAboutForward(float radian)
        {
            float cos = (float)Math.Cos(radian);
            float sin = (float)Math.Sin(radian);
            Vec3 oldS = s;
            s = oldS * cos - u * sin;
            u = oldS * sin + u * cos;
        }

        public Vec3 GetScaleVector()
        {
            return new Vec3(s.Length, f.Length, u.Length);
        }

        public void ApplyScaleLocal(Vec3 scaleAmountXYZ)
        {
            s *= scaleAmountXYZ.x;
            f *= scaleAmountXYZ.y;
            u *= scaleAmountXYZ.z;
        }

        /// <summary>
        /// A vector given in this matrix's axes, expressed in the parent's axes.
        /// </summary>
        public Vec3 TransformToParent(Vec3 v)
        {
            return s * v.x + f * v.y + u * v.z;
        }

        /// <summary>
        /// The inverse of TransformToParent (the axes need not be unit length or orthogonal).
        /// </summary>
        public Vec3 TransformToLocal(Vec3 v)
        {
            // The engine's version dots v with each axis, which is exact only for orthonormal
            // axes; this stub instead divides cross products of the axes by the determinant.
            Vec3 sf = Vec3.CrossProduct(f, u);
            Vec3 fu = Vec3.CrossProduct(u, s);
            Vec3 us = Vec3.CrossProduct(s, f);
            float determinant = Vec3.DotProduct(s, sf);
            return new Vec3(Vec3.DotProduct(v, sf) / determinant, Vec3.DotProduct(v, fu) / determinant, Vec3.DotProduct(v, us) / determinant);
        }

        public Mat3 TransformToParent(Mat3 m)
        {
            return new Mat3(TransformToParent(m.s), TransformToParent(m.f), TransformToParent(m.u));
        }

        public Mat3 TransformToLocal(Mat3 m)
        {
            return new Mat3(TransformToLocal(m.s), TransformToLocal(m.f), TransformToLocal(m.u));
        }
    }
}
