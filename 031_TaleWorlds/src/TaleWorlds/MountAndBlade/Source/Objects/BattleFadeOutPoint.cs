/*
 * Each tick, fades out defender-side agents inside this volume box, skipping agents with no team;
 * mounts are not faded with them and hiding isn't instant.
 */
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Core;

namespace TaleWorlds.MountAndBlade.Source.Objects
{
	public class BattleFadeOutPoint : VolumeBox
	{
		protected internal override void OnTick(float dt)
		{
			List<Agent> defendersInside = GetAgentsIn((Agent a) => a.Team != null && a.Team.Side == BattleSideEnum.Defender).ToList();
			for (int i = defendersInside.Count - 1; i >= 0; i--)
			{
				defendersInside[i].FadeOut(hideInstantly: false, hideMount: false);
			}
		}
	}
}
