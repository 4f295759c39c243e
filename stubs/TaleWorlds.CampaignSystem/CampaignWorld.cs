// Stand-in for the sandbox's world data: a small world for a new campaign. The player's clan
// (main hero, spouse, two wanderer companions) owns a town and a castle; another clan owns a town;
// the main party has troops of the culture's troop trees and prisoners; a few items; the main hero
// wears a helmet.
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
            DefaultPerks.Register(objectManager);
            CultureObject culture = objectManager.RegisterObject(new CultureObject("vlandia"));
            ItemObject sword = CreateItem(objectManager, "vlandia_sword_1_t2", "Arming Sword", ItemObject.ItemTypeEnum.OneHandedWeapon);
            CreateItem(objectManager, "aserai_2haxe_2_t4", "Broad Axe", ItemObject.ItemTypeEnum.TwoHandedWeapon);
            ItemObject lance = CreateItem(objectManager, "vlandia_lance_1_t3", "Lance", ItemObject.ItemTypeEnum.Polearm);
            ItemObject boots = CreateItem(objectManager, "battania_leather_boots", "Leather Boots", ItemObject.ItemTypeEnum.LegArmor);
            ItemObject horse = CreateItem(objectManager, "aserai_horse_tournament", "Tournament Horse", ItemObject.ItemTypeEnum.Horse);
            ItemObject bow = CreateItem(objectManager, "hunting_bow", "Hunting Bow", ItemObject.ItemTypeEnum.Bow);
            CreateItem(objectManager, "crossbow_a", "Crossbow", ItemObject.ItemTypeEnum.Crossbow);
            ItemObject javelins = CreateItem(objectManager, "western_javelin_1_t2", "Javelins", ItemObject.ItemTypeEnum.Thrown);
            CharacterObject knight = CreateCultureTroop(objectManager, "knight", "Knight", 6, culture, new CharacterObject[0], lance, horse, boots);
            CharacterObject manAtArms = CreateCultureTroop(objectManager, "man_at_arms", "Man-at-Arms", 5, culture, new CharacterObject[0], sword, boots);
            CharacterObject archer = CreateCultureTroop(objectManager, "archer", "Archer", 3, culture, new CharacterObject[0], bow);
            CharacterObject footman = CreateCultureTroop(objectManager, "footman", "Footman", 2, culture, new[] { archer, manAtArms }, sword);
            culture.BasicTroop = CreateCultureTroop(objectManager, "recruit", "Recruit", 1, culture, new[] { footman }, javelins);
            culture.EliteBasicTroop = CreateCultureTroop(objectManager, "squire", "Squire", 3, culture, new[] { knight }, sword, horse);

            Clan playerClan = objectManager.RegisterObject(new Clan("player_clan", new TextObject("Clan Arin")) { Renown = 150f, Tier = 2 });
            Clan otherClan = objectManager.RegisterObject(new Clan("other_clan", new TextObject("Clan Veren")) { Renown = 300f, Tier = 3 });
            Settlement town = CreateSettlement(objectManager, "town_easthaven", "Easthaven", false, 2, playerClan, culture);
            CreateSettlement(objectManager, "castle_greyhold", "Greyhold", true, 1, playerClan, culture);
            Settlement otherTown = CreateSettlement(objectManager, "town_westmarch", "Westmarch", false, 3, otherClan, culture);

            Hero mainHero = CreateHero(objectManager, "main_hero", "Arin", false, 32f, Occupation.Lord, playerClan, 30000);
            mainHero.Culture = culture;
            Hero spouse = CreateHero(objectManager, "spouse", "Lysa", true, 29f, Occupation.Lord, playerClan, 0);
            mainHero.Spouse = spouse;
            spouse.Spouse = mainHero;
            spouse.CurrentSettlement = town;
            playerClan.Leader = mainHero;
            ItemObject helmet = CreateItem(objectManager, "nasal_helmet", "Nasal Helmet", ItemObject.ItemTypeEnum.HeadArmor);
            helmet.MultiMeshName = "nasal_helmet";
            helmet.ArmorComponent = new ArmorComponent(ArmorComponent.HairCoverTypes.All, ArmorComponent.BeardCoverTypes.Type1);
            Equipment heroEquipment = new Equipment();
            heroEquipment[EquipmentIndex.Head] = new EquipmentElement(helmet);
            mainHero.CharacterObject.AddEquipment(heroEquipment);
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
                Hero companion = CreateHero(objectManager, wanderer[0], wanderer[1], wanderer[2] == "f", 30f, Occupation.Wanderer, playerClan, 0);
                companion.CompanionOf = playerClan;
                companion.HomeSettlement = town;
                mainParty.MemberRoster.AddToCounts(companion.CharacterObject, 1);
            }
            mainParty.MemberRoster.AddToCounts(culture.BasicTroop, 20);
            mainParty.MemberRoster.AddToCounts(footman, 10);
            mainParty.MemberRoster.AddToCounts(archer, 6);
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

        private static ItemObject CreateItem(MBObjectManager objectManager, string stringId, string name, ItemObject.ItemTypeEnum type)
        {
            return objectManager.RegisterObject(new ItemObject { StringId = stringId, Name = new TextObject(name), Type = type });
        }

        /// <summary>
        /// A soldier of the culture at level 5 × tier + 1, with 20 × tier in each combat skill and
        /// one battle equipment set of the items.
        /// </summary>
        private static CharacterObject CreateCultureTroop(MBObjectManager objectManager, string stringId, string name, int tier, CultureObject culture, CharacterObject[] upgradeTargets, params ItemObject[] items)
        {
            CharacterObject troop = CreateTroop(objectManager, stringId, tier);
            troop.Name = new TextObject(name);
            troop.Level = 5 * tier + 1;
            troop.Culture = culture;
            troop.UpgradeTargets = upgradeTargets;
            troop.CharacterSkills = new MBCharacterSkills();
            foreach (SkillObject skill in new[] { DefaultSkills.OneHanded, DefaultSkills.TwoHanded, DefaultSkills.Polearm, DefaultSkills.Bow, DefaultSkills.Crossbow, DefaultSkills.Throwing, DefaultSkills.Riding, DefaultSkills.Athletics })
            {
                troop.CharacterSkills.Skills.SetPropertyValue(skill, 20 * tier);
            }
            Equipment equipment = new Equipment();
            foreach (ItemObject item in items)
            {
                equipment[item.Type == ItemObject.ItemTypeEnum.Horse ? EquipmentIndex.Horse : item.Type == ItemObject.ItemTypeEnum.LegArmor ? EquipmentIndex.Leg : EquipmentIndex.Weapon0] = new EquipmentElement(item);
            }
            troop.AddEquipment(equipment);
            return troop;
        }

        private static CharacterObject CreateTroop(MBObjectManager objectManager, string stringId, int tier)
        {
            return objectManager.RegisterObject(new CharacterObject(stringId) { Tier = tier, Occupation = Occupation.Soldier });
        }
    }
}
