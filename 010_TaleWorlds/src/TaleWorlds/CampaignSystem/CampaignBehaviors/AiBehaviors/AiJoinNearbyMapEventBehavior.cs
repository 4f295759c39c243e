/*
 * Scores whether an AI party should join a battle that a nearby target party is fighting in.
 * CheckJoiningMapEvent sums the strength of parties within the target's seeing range into friendly
 * and enemy totals, adds its own army's members that were not counted, and compares the two. If
 * the friendly total wins, it adds an EngageParty score against the other side's leader to the
 * shared score table in PartyThinkParams. RegisterEvents and SyncData subscribe to nothing and
 * store nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.CampaignSystem.MapEvents;
using TaleWorlds.CampaignSystem.Map;
using TaleWorlds.CampaignSystem.Party;
using TaleWorlds.Library;
using TaleWorlds.LinQuick;

namespace TaleWorlds.CampaignSystem.CampaignBehaviors.AiBehaviors
{
	public class AiJoinNearbyMapEventBehavior : CampaignBehaviorBase
	{
		public override void RegisterEvents()
		{
		}

		public override void SyncData(IDataStore dataStore)
		{
		}

		private static void CheckJoiningMapEvent(PartyThinkParams p, MobileParty mobileParty, MobileParty targetParty)
		{
			float joinScore = 0f;
			// The side whose leader is targetParty is its side; if it leads neither, the defender
			// side is used and the attacker side becomes the opposing one.
			MapEventSide targetSide = (targetParty.MapEvent.AttackerSide.LeaderParty == targetParty.Party) ? targetParty.MapEvent.AttackerSide : targetParty.MapEvent.DefenderSide;
			MapEventSide opposingSide = (targetParty.MapEvent.AttackerSide.LeaderParty == targetParty.Party) ? targetParty.MapEvent.DefenderSide : targetParty.MapEvent.AttackerSide;
			float friendlyStrength = 0f;
			float enemyStrength = 0f;
			IEnumerable<MobileParty> nearbyParties = MobileParty.FindPartiesAroundPosition(targetParty.Position2D, targetParty.SeeingRange);
			foreach (MobileParty nearbyParty in nearbyParties)
			{
				// Only parties with aggressiveness above 0.1, or parties already in this same
				// battle, are counted.
				if (nearbyParty.Aggressiveness > 0.1f || (nearbyParty.MapEvent != null && nearbyParty.MapEvent == targetParty.MapEvent))
				{
					bool isAtWar = FactionManager.IsAtWarAgainstFaction(nearbyParty.MapFaction, mobileParty.MapFaction);
					if (nearbyParty.MapFaction == mobileParty.MapFaction)
					{
						friendlyStrength += nearbyParty.Party.TotalStrength;
					}
					else if (isAtWar)
					{
						enemyStrength += nearbyParty.Party.TotalStrength;
					}
					else if (targetSide.Parties.FindIndexQ((MapEventParty eventParty) => eventParty.Party == nearbyParty.Party) >= 0)
					{
						enemyStrength += nearbyParty.Party.TotalStrength;
					}
					else if (opposingSide.Parties.FindIndexQ((MapEventParty eventParty) => eventParty.Party == nearbyParty.Party) >= 0)
					{
						friendlyStrength += nearbyParty.Party.TotalStrength;
					}
				}
			}
			// mobileParty must be in an army here. Members already found nearby were handled
			// above, so only the others are added.
			foreach (MobileParty armyParty in mobileParty.Army.Parties)
			{
				if (!nearbyParties.Contains(armyParty))
				{
					friendlyStrength += armyParty.Party.TotalStrength;
				}
			}
			// A battle at a settlement needs twice the enemy strength. With friendly 300 and enemy
			// 200, a field battle scores 1, but a settlement battle scores 0 because 300 is not
			// greater than 400.
			float settlementFactor = (targetParty.MapEvent.MapEventSettlement != null) ? 2f : 1f;
			joinScore = ((friendlyStrength > enemyStrength * settlementFactor) ? 1f : 0f);
			if (joinScore > 0.025f)
			{
				AiBehavior aiBehavior = AiBehavior.EngageParty;
				// The target is the leader of the side that does not contain targetParty.
				PartyBase engagedParty = (targetParty.Party.MapEvent.AttackerSide.Parties.FindIndexQ((MapEventParty eventParty) => eventParty.Party == targetParty.Party) >= 0) ? targetParty.Party.MapEvent.DefenderSide.LeaderParty : targetParty.Party.MapEvent.AttackerSide.LeaderParty;
				// A settlement leader is replaced by the first mobile party among the defenders;
				// if there is none, no score is added.
				if (engagedParty.IsSettlement)
				{
					bool foundMobileParty = false;
					foreach (MapEventParty mapEventParty in targetParty.Party.MapEvent.DefenderSide.Parties)
					{
						if (mapEventParty.Party.IsMobile)
						{
							engagedParty = mapEventParty.Party;
							foundMobileParty = true;
							break;
						}
					}
					if (!foundMobileParty)
					{
						return;
					}
				}
				IMapPoint mapPoint;
				if (!engagedParty.IsSettlement)
				{
					mapPoint = engagedParty.MobileParty;
				}
				else
				{
					mapPoint = engagedParty.Settlement;
				}
				AIBehaviorTuple behaviorTuple = new AIBehaviorTuple(mapPoint, aiBehavior, false);
				// Scores for the same target and behaviour add up, so several nearby battles can
				// reinforce one choice.
				if (p.AIBehaviorScores.ContainsKey(behaviorTuple))
				{
					p.AIBehaviorScores[behaviorTuple] += joinScore;
					return;
				}
				p.AIBehaviorScores.Add(behaviorTuple, joinScore);
			}
		}
	}
}
