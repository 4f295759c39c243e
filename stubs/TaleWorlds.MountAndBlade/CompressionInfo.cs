// Stand-in for the network's value compressions: a float is sent within its range.
namespace TaleWorlds.MountAndBlade
{
    public static class CompressionInfo
    {
        public class Float
        {
            public Float(float minimumValue, float maximumValue)
            {
                MinimumValue = minimumValue;
                MaximumValue = maximumValue;
            }

            public float MinimumValue { get; }

            public float MaximumValue { get; }
        }
    }

    public static class CompressionMission
    {
        public static readonly CompressionInfo.Float CapturePointProgressCompressionInfo = new CompressionInfo.Float(0f, 1f);
    }
}
