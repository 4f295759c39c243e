/*
 * Holds a 3D position together with an integer index, as a plain value struct.
 */
using TaleWorlds.Core;
using TaleWorlds.Library;

namespace TaleWorlds.CampaignSystem
{
	internal struct AtmosphereStateSortData
	{
		public Vec3 Position;

		public int InitialIndex;
	}
}
