// Stand-in for the sandbox's world data: a small world for a new campaign. The player's clan
// (main hero, spouse, two wanderer companions) owns a town and a castle; another clan owns a town;
// the main party has troops and prisoners; the main hero wears a helmet.
using TaleWorlds.Core;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    internal static class CampaignWorld
    {
        public static void Create(Campaign campaign, MBObjectManager objectManager)
        {
            DefaultSkills.Register(objectManager);
            CultureObject culture = objectManager.RegisterObject(new CultureObject("culture_of_the_realm"));

            Clan playerClan = objectManager.RegisterObject(new Clan("player_clan", new TextObject("Clan Arin")) { Renown = 150f });
            Clan otherClan = objectManager.RegisterObject(new Clan("other_clan", new TextObject("Clan Veren")) { Renown = 300f });
            Settlement town = CreateSettlement(objectManager, "town_easthaven", "Easthaven", false, 2, playerClan, culture);
            CreateSettlement(objectManager, "castle_greyhold", "Greyhold", true, 1, playerClan, culture);
            Settlement otherTown = CreateSettlement(objectManager, "town_westmarch", "Westmarch", false, 3, otherClan, culture);

            Hero mainHero = CreateHero(objectManager, "main_hero", "Arin", false, 32f, Occupation.Lord, playerClan, 30000);
            Hero spouse = CreateHero(objectManager, "spouse", "Lysa", true, 29f, Occupation.Lord, playerClan, 0);
            mainHero.Spouse = spouse;
            spouse.Spouse = mainHero;
            spouse.CurrentSettlement = town;
            playerClan.Leader = mainHero;
            ItemObject helmet = objectManager.RegisterObject(new ItemObject("nasal_helmet") { Name = new TextObject("Nasal Helmet"), Type = ItemObject.ItemTypeEnum.HeadArmor, MultiMeshName = "nasal_helmet", ArmorComponent = new ArmorComponent(ArmorComponent.HairCoverTypes.All, ArmorComponent.BeardCoverTypes.Type1) });
            mainHero.CharacterObject.Equipment[EquipmentIndex.Head] = new EquipmentElement(helmet);
            SkillObject[] focusedSkills = { DefaultSkills.Leadership, DefaultSkills.OneHanded, DefaultSkills.Riding, DefaultSkills.Tactics, DefaultSkills.Charm, DefaultSkills.Trade };
            for (int i = 0; i < focusedSkills.Length; i++)
            {
                mainHero.HeroDeveloper.AddFocus(focusedSkills[i], focusedSkills.Length - i);
            }
            Hero otherLeader = CreateHero(objectManager, "veren", "Veren", false, 51f, Occupation.Lord, otherClan, 4000);
            CreateHero(objectManager, "mira", "Mira", true, 46f, Occupation.Lord, otherClan, 0).CurrentSettlement = otherTown;
            otherLeader.CurrentSettlement = otherTown;
            otherClan.Leader = otherLeader;

            MobileParty mainParty = objectManager.RegisterObject(new MobileParty("main_party") { Name = new TextObject("Arin's Party") });
            campaign.MainParty = mainParty;
            campaign.MainHero = mainHero;
            mainParty.MemberRoster.AddToCounts(mainHero.CharacterObject, 1);
            foreach (string[] wanderer in new[] { new[] { "wanderer_borin", "Borin", "m" }, new[] { "wanderer_cara", "Cara", "f" } })
            {
                Hero companion = CreateHero(objectManager, wanderer[0], wanderer[1], wanderer[2] == "f", 30f, Occupation.Wanderer, null, 0);
                companion.CompanionOf = playerClan;
                companion.HomeSettlement = town;
                mainParty.MemberRoster.AddToCounts(companion.CharacterObject, 1);
            }
            mainParty.MemberRoster.AddToCounts(CreateTroop(objectManager, "recruit", 1), 20);
            mainParty.MemberRoster.AddToCounts(CreateTroop(objectManager, "footman", 2), 10);
            mainParty.MemberRoster.AddToCounts(CreateTroop(objectManager, "archer", 3), 6);
            mainParty.PrisonRoster.AddToCounts(CreateTroop(objectManager, "looter", 0), 6);
            mainParty.PrisonRoster.AddToCounts(CreateTroop(objectManager, "bandit_chief", 1), 1);
            mainParty.PrisonRoster.AddToCounts(CreateTroop(objectManager, "raider", 2), 3);
        }

        private static Settlement CreateSettlement(MBObjectManager objectManager, string stringId, string name, bool isCastle, int wallLevel, Clan owner, CultureObject culture)
        {
            Settlement settlement = objectManager.RegisterObject(new Settlement(stringId, new TextObject(name)) { OwnerClan = owner, Culture = culture });
            new Town(settlement, isCastle, wallLevel);
            return settlement;
        }

        private static Hero CreateHero(MBObjectManager objectManager, string stringId, string name, bool isFemale, float age, Occupation occupation, Clan clan, int gold)
        {
            CharacterObject character = objectManager.RegisterObject(new CharacterObject(stringId) { Occupation = occupation });
            Hero hero = objectManager.RegisterObject(new Hero(stringId, new TextObject(name), character) { IsFemale = isFemale, Age = age, IsNoble = occupation == Occupation.Lord });
            hero.Clan = clan;
            hero.ChangeHeroGold(gold);
            return hero;
        }

        private static CharacterObject CreateTroop(MBObjectManager objectManager, string stringId, int tier)
        {
            return objectManager.RegisterObject(new CharacterObject(stringId) { Tier = tier, Occupation = Occupation.Soldier, Name = new TextObject(char.ToUpper(stringId[0]) + stringId.Substring(1).Replace('_', ' ')) });
        }
    }
}
