// Stand-in for the engine library's frame: a rotation/scale matrix and an origin.
namespace TaleWorlds.Library
{
    public struct MatrixFrame
    {
        public Mat3 rotation;

        public Vec3 origin;

        public MatrixFrame(Mat3 rot, Vec3 o)
        {
            rotation = rot;
            origin = o;
        }

        public static MatrixFrame Identity
        {
            get { return new MatrixFrame(Mat3.Identity, new Vec3(0f, 0f, 0f, 1f)); }
        }

        public void Scale(Vec3 scalingVector)
        {
            rotation.ApplyScaleLocal(scalingVector);
        }

        public void Elevate(float amount)
        {
            origin.z += amount;
        }

        /// <summary>
        /// A frame given relative to this one, expressed in this frame's parent.
        /// </summary>
        public MatrixFrame TransformToParent(MatrixFrame m)
        {
            return new MatrixFrame(rotation.TransformToParent(m.rotation), origin + rotation.TransformToParent(m.origin));
        }

        public MatrixFrame TransformToLocal(MatrixFrame m)
        {
            return new MatrixFrame(rotation.TransformToLocal(m.rotation), rotation.TransformToLocal(m.origin - origin));
        }
    }
}
