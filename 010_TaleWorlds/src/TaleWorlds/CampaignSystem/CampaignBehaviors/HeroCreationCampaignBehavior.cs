/*
 * Gives a hero starting skill levels derived from trait levels, read from a template character or,
 * by default, the hero itself. Trait levels are read first, and some occupations replace them with
 * fixed values. They are then scaled into skill levels and adjusted by fighting-style traits and
 * hero kind. Each skill is written only where the hero has no value yet and the result is
 * positive. The behavior registers no events and saves no data.
 */
using MountAndBlade.CampaignBehaviors;
using TaleWorlds.CampaignSystem.CharacterDevelopment;
using TaleWorlds.Core;
using TaleWorlds.Library;

namespace TaleWorlds.CampaignSystem.CampaignBehaviors
{
	#pragma warning disable 1591
	public class HeroCreationCampaignBehavior : CampaignBehaviorBase, IHeroCreationCampaignBehavior, ICampaignBehavior
	{
		public override void RegisterEvents()
		{
		}

		public override void SyncData(IDataStore dataStore)
		{
		}

		/// <summary>
		/// Skips skills the hero already has, keeping existing levels. It also drops levels at or
		/// below zero, such as those pushed negative by style penalties.
		/// </summary>
		private void SetRelevantSkill(Hero hero, SkillObject skill, int skillLevel)
		{
			if (hero.GetSkillValue(skill) <= 0 && skillLevel > 0)
			{
				hero.HeroDeveloper.SetInitialSkillLevel(skill, skillLevel);
			}
		}

		/// <summary>
		/// Requires a value of exactly zero before handing over to SetRelevantSkill, which again
		/// checks that the level is positive. It is used for Leadership, Tactics, Engineering and
		/// Scouting.
		/// </summary>
		private void SetSkillIfZero(Hero hero, SkillObject skill, int skillLevel)
		{
			if (hero.GetSkillValue(skill) == 0)
			{
				SetRelevantSkill(hero, skill, skillLevel);
			}
		}

		public void DeriveSkillsFromTraits(Hero hero, CharacterObject templateCharacter = null)
		{
			if (templateCharacter == null)
			{
				templateCharacter = hero.CharacterObject;
			}
			int commanderLevel = templateCharacter.GetTraitLevel(DefaultTraits.Commander);
			int managerLevel = templateCharacter.GetTraitLevel(DefaultTraits.Manager);
			int politicianLevel = templateCharacter.GetTraitLevel(DefaultTraits.Politician);
			int siegecraftLevel = templateCharacter.GetTraitLevel(DefaultTraits.Siegecraft);
			int sergeantLevel = templateCharacter.GetTraitLevel(DefaultTraits.SergeantCommandSkills);
			int woodsScoutLevel = templateCharacter.GetTraitLevel(DefaultTraits.WoodsScoutSkills);
			int hillScoutLevel = templateCharacter.GetTraitLevel(DefaultTraits.HillScoutSkills);
			int steppeScoutLevel = templateCharacter.GetTraitLevel(DefaultTraits.SteppeScoutSkills);
			int desertScoutLevel = templateCharacter.GetTraitLevel(DefaultTraits.DesertScoutSkills);
			int marshesLoreLevel = templateCharacter.GetTraitLevel(DefaultTraits.MarshesLore);
			int surgeryLevel = templateCharacter.GetTraitLevel(DefaultTraits.Surgery);
			int blacksmithLevel = templateCharacter.GetTraitLevel(DefaultTraits.Blacksmith);
			// Scouting uses the best of the five terrain traits. For example, woods 2 and steppe 4
			// give 4.
			int scoutLevel = MathF.Max(woodsScoutLevel, hillScoutLevel);
			scoutLevel = MathF.Max(scoutLevel, steppeScoutLevel);
			scoutLevel = MathF.Max(scoutLevel, desertScoutLevel);
			scoutLevel = MathF.Max(scoutLevel, marshesLoreLevel);
			int rogueLevel = templateCharacter.GetTraitLevel(DefaultTraits.RogueSkills);
			int fighterLevel = templateCharacter.GetTraitLevel(DefaultTraits.Fighter);
			// Occupation values replace the trait levels read above. The checks are an else-if
			// chain, so a hero matching several flags takes only the first match.
			if (hero.IsMerchant)
			{
				fighterLevel = 3;
				managerLevel = 7;
				politicianLevel = 5;
				commanderLevel = 2;
			}
			else if (hero.IsGangLeader)
			{
				fighterLevel = 6;
				managerLevel = 3;
				politicianLevel = 5;
				commanderLevel = 3;
				rogueLevel = 6;
			}
			else if (hero.IsRuralNotable || hero.IsArtisan || hero.IsHeadman)
			{
				fighterLevel = 4;
				managerLevel = 4;
				politicianLevel = 5;
			}
			else if (hero.IsPreacher)
			{
				fighterLevel = 2;
				politicianLevel = 7;
			}
			// For example, commander 3 and sergeant 5 give Leadership max(60, 75) = 75 and Tactics
			// max(60, 50) = 60.
			int leadershipLevel = MathF.Max(commanderLevel * 20, sergeantLevel * 15);
			int tacticsLevel = MathF.Max(commanderLevel * 20, sergeantLevel * 10);
			SetSkillIfZero(hero, DefaultSkills.Leadership, leadershipLevel);
			SetSkillIfZero(hero, DefaultSkills.Tactics, tacticsLevel);
			SetSkillIfZero(hero, DefaultSkills.Engineering, siegecraftLevel * 20);
			SetSkillIfZero(hero, DefaultSkills.Scouting, scoutLevel * 20);
			int politicsLevel = politicianLevel * 20;
			int charmLevel = politicianLevel * 20;
			if (hero.IsNoble)
			{
				politicsLevel = politicianLevel * 10 + commanderLevel * 10;
			}
			else if (hero.IsPreacher)
			{
				politicsLevel += 30;
				charmLevel -= 30;
			}
			// Charm is politician level × 20, minus 30 for preachers. For example, a preacher's
			// fixed politician level of 7 gives 140 − 30 = 110.
			SetRelevantSkill(hero, DefaultSkills.Charm, charmLevel);
			// For example, a merchant with manager 7 gets Steward 140 − 10 = 130 and Trade 140 +
			// 10 = 150. A noble with manager 2 gets Trade 40 − 20 = 20.
			int stewardLevel = managerLevel * 20;
			int tradeLevel = managerLevel * 20;
			if (hero.IsNoble || hero.IsRuralNotable)
			{
				tradeLevel -= 20;
			}
			else if (hero.IsMerchant)
			{
				stewardLevel -= 10;
				tradeLevel += 10;
			}
			// The random term is added after scaling. So a trait level of zero can still yield a
			// small positive skill whenever the random part is above zero.
			SetRelevantSkill(hero, DefaultSkills.Steward, stewardLevel + MBRandom.RandomInt(3));
			SetRelevantSkill(hero, DefaultSkills.Trade, tradeLevel + MBRandom.RandomInt(3));
			SetRelevantSkill(hero, DefaultSkills.Crafting, blacksmithLevel * 20 + MBRandom.RandomInt(3));
			SetRelevantSkill(hero, DefaultSkills.Medicine, surgeryLevel * 20 + MBRandom.RandomInt(3));
			SetRelevantSkill(hero, DefaultSkills.Roguery, rogueLevel * 20 + MBRandom.RandomInt(3));
			// The fighter level rises to the highest of the eight fighting-style traits.
			// Occupation values stay as a lower bound.
			fighterLevel = MathF.Max(fighterLevel, templateCharacter.GetTraitLevel(DefaultTraits.KnightFightingSkills));
			fighterLevel = MathF.Max(fighterLevel, templateCharacter.GetTraitLevel(DefaultTraits.CavalryFightingSkills));
			fighterLevel = MathF.Max(fighterLevel, templateCharacter.GetTraitLevel(DefaultTraits.HorseArcherFightingSkills));
			fighterLevel = MathF.Max(fighterLevel, templateCharacter.GetTraitLevel(DefaultTraits.HopliteFightingSkills));
			fighterLevel = MathF.Max(fighterLevel, templateCharacter.GetTraitLevel(DefaultTraits.PeltastFightingSkills));
			fighterLevel = MathF.Max(fighterLevel, templateCharacter.GetTraitLevel(DefaultTraits.HuscarlFightingSkills));
			fighterLevel = MathF.Max(fighterLevel, templateCharacter.GetTraitLevel(DefaultTraits.ArcherFIghtingSkills));
			fighterLevel = MathF.Max(fighterLevel, templateCharacter.GetTraitLevel(DefaultTraits.CrossbowmanStyle));
			// These are the base weapon levels. For fighter 4 they come to 120 for one-handed,
			// two-handed and polearm, 100 for bow, and 80 for the rest.
			int oneHandedLevel = fighterLevel * 30;
			int twoHandedLevel = fighterLevel * 30;
			int polearmLevel = fighterLevel * 30;
			int bowLevel = fighterLevel * 25;
			int crossbowLevel = fighterLevel * 20;
			int throwingLevel = fighterLevel * 20;
			int athleticsLevel = fighterLevel * 20;
			int ridingLevel = fighterLevel * 20;
			// Each style trait present adds flat offsets, and several can stack. For example, a
			// knight with fighter 4 gets Riding 80 + 50 = 130 and Bow 100 − 30 = 70.
			if (templateCharacter.GetTraitLevel(DefaultTraits.KnightFightingSkills) > 0)
			{
				ridingLevel += 50;
				oneHandedLevel += 10;
				polearmLevel += 20;
				bowLevel -= 30;
				crossbowLevel -= 30;
				throwingLevel -= 30;
				athleticsLevel += 10;
			}
			if (templateCharacter.GetTraitLevel(DefaultTraits.CavalryFightingSkills) > 0)
			{
				ridingLevel += 50;
				polearmLevel += 10;
				throwingLevel += 30;
				bowLevel -= 20;
				crossbowLevel -= 40;
				twoHandedLevel -= 20;
				athleticsLevel -= 10;
			}
			if (templateCharacter.GetTraitLevel(DefaultTraits.HorseArcherFightingSkills) > 0)
			{
				ridingLevel += 40;
				bowLevel += 30;
				polearmLevel -= 10;
				twoHandedLevel -= 30;
				crossbowLevel -= 10;
				throwingLevel -= 10;
				athleticsLevel -= 10;
			}
			// Unlike the other styles, this trait does not feed the fighter-level maximum above.
			// It only adds offsets, most of all +135 to one-handed.
			if (templateCharacter.GetTraitLevel(DefaultTraits.BossFightingSkills) > 0)
			{
				oneHandedLevel += 135;
				twoHandedLevel += 10;
				polearmLevel += 10;
			}
			if (templateCharacter.GetTraitLevel(DefaultTraits.ArcherFIghtingSkills) > 0)
			{
				polearmLevel -= 30;
				ridingLevel -= 30;
				crossbowLevel -= 20;
				throwingLevel -= 20;
				bowLevel += 60;
				oneHandedLevel -= 10;
				athleticsLevel += 10;
			}
			if (templateCharacter.GetTraitLevel(DefaultTraits.HuscarlFightingSkills) > 0)
			{
				twoHandedLevel += 50;
				polearmLevel += 20;
				bowLevel -= 20;
				crossbowLevel -= 20;
				throwingLevel -= 20;
				athleticsLevel += 10;
				ridingLevel -= 20;
			}
			if (templateCharacter.GetTraitLevel(DefaultTraits.PeltastFightingSkills) > 0)
			{
				throwingLevel += 30;
				athleticsLevel += 30;
				oneHandedLevel += 10;
				twoHandedLevel -= 20;
				polearmLevel -= 20;
				bowLevel -= 20;
				crossbowLevel -= 20;
				ridingLevel -= 10;
			}
			if (templateCharacter.GetTraitLevel(DefaultTraits.HopliteFightingSkills) > 0)
			{
				polearmLevel += 20;
				oneHandedLevel += 10;
				twoHandedLevel -= 10;
				athleticsLevel -= 10;
				bowLevel -= 20;
				crossbowLevel -= 20;
				ridingLevel -= 10;
				throwingLevel -= 20;
			}
			if (templateCharacter.GetTraitLevel(DefaultTraits.CrossbowmanStyle) > 0)
			{
				crossbowLevel += 60;
				throwingLevel -= 20;
				polearmLevel -= 20;
				twoHandedLevel -= 10;
				bowLevel -= 20;
				athleticsLevel -= 10;
				ridingLevel -= 20;
			}
			// Nobles and minor-faction heroes get +20 Riding and a floor of 100. For example,
			// Riding 30 becomes 100.
			if (hero.IsNoble || hero.IsMinorFactionHero)
			{
				ridingLevel += 20;
				ridingLevel = MathF.Max(ridingLevel, 100);
			}
			// For wanderers, any weapon skill a style penalty left below its base is reset to a
			// small random value. For example, an archer with fighter 4 has polearm 120 − 30 = 90,
			// which is below 120, so it is rerolled.
			if (hero.IsWanderer)
			{
				if (oneHandedLevel < fighterLevel * 30)
				{
					oneHandedLevel = MBRandom.RandomInt(5);
				}
				if (twoHandedLevel < fighterLevel * 30)
				{
					twoHandedLevel = MBRandom.RandomInt(5);
				}
				if (polearmLevel < fighterLevel * 30)
				{
					polearmLevel = MBRandom.RandomInt(5);
				}
				if (bowLevel < fighterLevel * 25)
				{
					bowLevel = MBRandom.RandomInt(5);
				}
				if (crossbowLevel < fighterLevel * 20)
				{
					crossbowLevel = MBRandom.RandomInt(5);
				}
				if (throwingLevel < fighterLevel * 20)
				{
					throwingLevel = MBRandom.RandomInt(5);
				}
				if (athleticsLevel < fighterLevel * 20)
				{
					athleticsLevel = MBRandom.RandomInt(5);
				}
				if (ridingLevel < fighterLevel * 20)
				{
					ridingLevel = MBRandom.RandomInt(5);
				}
			}
			// A level of zero or below, including a random zero, leaves that skill unwritten.
			SetRelevantSkill(hero, DefaultSkills.OneHanded, oneHandedLevel);
			SetRelevantSkill(hero, DefaultSkills.TwoHanded, twoHandedLevel);
			SetRelevantSkill(hero, DefaultSkills.Polearm, polearmLevel);
			SetRelevantSkill(hero, DefaultSkills.Bow, bowLevel);
			SetRelevantSkill(hero, DefaultSkills.Crossbow, crossbowLevel);
			SetRelevantSkill(hero, DefaultSkills.Throwing, throwingLevel);
			SetRelevantSkill(hero, DefaultSkills.Athletics, athleticsLevel);
			SetRelevantSkill(hero, DefaultSkills.Riding, ridingLevel);
			// Runs once all skills are written, so it sees the final initial values.
			hero.HeroDeveloper.CheckInitialLevel();
		}
	}
	#pragma warning restore 1591
}
