/*
 * Read-write lighting and fog values that RegionInfo loads from and applies back.
 */
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
	public interface IRegionInfoSupplier
	{
		Vec3 AmbientColor { get; set; }

		Vec3 SunColor { get; set; }

		Vec3 FogColor { get; set; }

		float FogCoefficient { get; set; }
	}
}
