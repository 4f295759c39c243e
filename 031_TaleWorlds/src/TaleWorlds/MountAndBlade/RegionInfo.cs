/*
 * Holds one region's ambient, sun and fog colors and fog coefficient, which are copied in from and
 * written back to an IRegionInfoSupplier. Two Blend overloads mix regions: one sums the values of
 * weighted scene entities, and the other normalizes two weighted regions by their RegionPower.
 */
using System.Collections.Generic;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
	public struct RegionInfo
	{
		public enum ParameterIndex
		{
			AmbientColorR,
			AmbientColorG,
			AmbientColorB,
			SunColorR,
			SunColorG,
			SunColorB,
			FogColorR,
			FogColorG,
			FogColorB,
			FogCoefficient
		}

		public Vec3 AmbientColor;

		public Vec3 SunColor;

		public Vec3 FogColor;

		public float FogCoefficient;

		public bool IsSet;

		public float RegionPower;

		public void LoadFrom(IRegionInfoSupplier regionInfoSupplier)
		{
			IsSet = true;
			AmbientColor = regionInfoSupplier.AmbientColor;
			SunColor = regionInfoSupplier.SunColor;
			FogColor = regionInfoSupplier.FogColor;
			FogCoefficient = regionInfoSupplier.FogCoefficient;
			// Any power below 0.0001, including the default zero, becomes 1 so the region keeps
			// its weight in the two-region Blend.
			if (RegionPower < 0.0001f)
			{
				RegionPower = 1f;
			}
		}

		public void ApplyTo(IRegionInfoSupplier regionInfoSupplier)
		{
			regionInfoSupplier.AmbientColor = AmbientColor;
			regionInfoSupplier.SunColor = SunColor;
			regionInfoSupplier.FogColor = FogColor;
			regionInfoSupplier.FogCoefficient = FogCoefficient;
		}

		public void Blend(List<KeyValuePair<TaleWorlds.Engine.GameEntity, float>> scenePropWeightList)
		{
			// Sums start at zero and weights are used as given, so weights totalling 0.5 yield
			// half-strength colors.
			AmbientColor = new Vec3(0f, 0f, 0f, -1f);
			SunColor = new Vec3(0f, 0f, 0f, -1f);
			FogColor = new Vec3(0f, 0f, 0f, -1f);
			FogCoefficient = 0f;
			foreach (KeyValuePair<TaleWorlds.Engine.GameEntity, float> scenePropWeight in scenePropWeightList)
			{
				// Reads the region values from the entity's first RegionInfoEntity script.
				RegionInfoEntity regionInfoEntity = scenePropWeight.Key.GetFirstScriptOfType<RegionInfoEntity>();
				AmbientColor += scenePropWeight.Value * regionInfoEntity.rInfo.AmbientColor;
				SunColor += scenePropWeight.Value * regionInfoEntity.rInfo.SunColor;
				FogColor += scenePropWeight.Value * regionInfoEntity.rInfo.FogColor;
				FogCoefficient += scenePropWeight.Value * regionInfoEntity.rInfo.FogCoefficient;
			}
		}

		public void Blend(RegionInfo ri1, float w1, RegionInfo ri2, float w2)
		{
			// Powers scale the weights before normalizing: w1=1 with power 2 and w2=1 with power 1
			// give 2/3 and 1/3.
			w1 *= ri1.RegionPower;
			w2 *= ri2.RegionPower;
			float totalWeight = w1 + w2;
			w1 /= totalWeight;
			w2 /= totalWeight;
			AmbientColor = ri1.AmbientColor * w1 + ri2.AmbientColor * w2;
			SunColor = ri1.SunColor * w1 + ri2.SunColor * w2;
			FogColor = ri1.FogColor * w1 + ri2.FogColor * w2;
			FogCoefficient = ri1.FogCoefficient * w1 + ri2.FogCoefficient * w2;
		}
	}
}
