/*
 * Gives each capture point in the mission scene its own copied material and fills it with a banner
 * texture when the point refreshes. Initialization scans every scene entity, subscribes to each
 * capture point's Refresh event and records a view per point. Refreshes look up that view to
 * retexture the entity. Finalization unsubscribes and empties the map, so it must follow
 * initialization.
 */
using System;
using System.Collections.Generic;
using TaleWorlds.Core;
using TaleWorlds.Engine;

namespace TaleWorlds.MountAndBlade.View.Missions
{
	public class MissionCapturePointView : MissionView
	{
		public override void OnMissionScreenInitialize()
		{
			base.OnMissionScreenInitialize();
			// Keys are matched by reference, so each capture point instance gets its own entry.
			this._views = new Dictionary<CapturePoint, CapturePointView>(ReferenceEqualityComparer.Instance);
			List<GameEntity> entities = new List<GameEntity>();
			base.Mission.Scene.GetEntities(ref entities);
			foreach (GameEntity gameEntity in entities)
			{
				if (gameEntity.HasScriptComponent("CapturePoint"))
				{
					CapturePoint capturePoint = gameEntity.GetFirstScriptOfType<CapturePoint>();
					capturePoint.Refresh += this.OnRefresh;
					CapturePointView capturePointView = new CapturePointView();
					capturePointView.CapturePoint = capturePoint;
					Mesh meshCopy = capturePoint.GameEntity.GetFirstMesh().CreateCopy();
					// Copying the mesh and then its material lets each point be retextured without
					// changing other entities that share the original.
					capturePointView.TableauMaterial = meshCopy.GetMaterial().CreateCopy();
					this._views.Add(capturePoint, capturePointView);
				}
			}
		}

		public override void OnMissionScreenFinalize()
		{
			base.OnMissionScreenFinalize();
			foreach (CapturePoint capturePoint in this._views.Keys)
			{
				capturePoint.Refresh -= this.OnRefresh;
			}
			this._views.Clear();
		}

		private void OnRefresh(CapturePoint capturePoint, Banner banner)
		{
			// A null banner leaves the point's current material as it is.
			if (banner != null)
			{
				CapturePointView capturePointView = this._views[capturePoint];
				Material tableauMaterial = capturePointView.TableauMaterial;
				// The callback captures this point's material, so the texture reaches the material
				// that is set on the entity's meshes.
				Action<Texture> action = delegate(Texture tex)
				{
					tableauMaterial.SetTexture(Material.MBTextureType.DiffuseMap2, tex);
				};
				banner.GetTableauTextureSmall(action);
				capturePoint.GameEntity.SetMaterialForAllMeshes(tableauMaterial);
			}
		}

		private Dictionary<CapturePoint, CapturePointView> _views;
	}
	internal class CapturePointView
	{
		public CapturePoint CapturePoint { get; set; }

		public Material TableauMaterial { get; set; }
	}
}
