// Stand-in for the sandbox's world data: a small world for a new campaign. The player's clan
// (main hero, spouse, their young daughter, two wanderer companions) owns a town and a castle, each
// with a village; another clan, ruling a kingdom, owns a town and its leader leads a party; looters
// hold a hideout. The main party has troops of the culture's troop trees, prisoners and horses (that
// knights need to upgrade); a few items; the main hero wears a helmet. The world's notables are born
// in the towns and villages.
using System.Linq;
using TaleWorlds.Core;
using TaleWorlds.Library;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    internal static class CampaignWorld
    {
        /// <summary>
        /// Builds a fixed world in code, while the game reads its characters, clans, settlements
        /// and items from the modules' XML data.
        /// </summary>
        public static void Create(Campaign campaign, MBObjectManager objectManager)
        {
            DefaultSkills.Register(objectManager);
            DefaultPerks.Register(objectManager);
            DefaultTraits.Register(objectManager);
            DefaultFeats.Register(objectManager);
            DefaultPolicies.Register(objectManager);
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
            helmet.ArmorComponent = new ArmorComponent(ArmorComponent.HairCoverTypes.All, ArmorComponent.BeardCoverTypes.All);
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

            foreach (Hero hero in objectManager.GetObjectTypeList<Hero>())
            {
                hero.Culture = culture;
            }
            Kingdom kingdom = objectManager.RegisterObject(new Kingdom("kingdom_westmarch", new TextObject("Kingdom of Westmarch")) { RulingClan = otherClan });
            otherClan.Kingdom = kingdom;
            Settlement castle = objectManager.GetObject<Settlement>("castle_greyhold");
            town.Prosperity = 4000f;
            castle.Prosperity = 1500f;
            otherTown.Prosperity = 7000f;
            castle.Position2D = new Vec2(20f, 0f);
            otherTown.Position2D = new Vec2(60f, 0f);
            CreateVillage(objectManager, "village_brook", "Brook", town, new Vec2(5f, 5f));
            CreateVillage(objectManager, "village_millford", "Millford", castle, new Vec2(25f, 5f));
            CreateVillage(objectManager, "village_westfield", "Westfield", otherTown, new Vec2(65f, 5f));

            Hero child = CreateHero(objectManager, "child", "Ela", true, 9f, Occupation.Lord, playerClan, 0);
            child.Father = mainHero;
            child.Mother = spouse;
            child.CurrentSettlement = town;
            child.Culture = culture;

            CultureObject banditCulture = objectManager.RegisterObject(new CultureObject("looters") { IsBandit = true });
            Clan bandits = objectManager.RegisterObject(new Clan("looters", new TextObject("Looters")) { IsBanditFaction = true, Culture = banditCulture });
            Settlement hideout = objectManager.RegisterObject(new Settlement("hideout_forest", new TextObject("Forest Hideout")) { OwnerClan = bandits, Culture = banditCulture, Position2D = new Vec2(30f, 30f) });
            new Hideout(hideout);
            MobileParty looters = objectManager.RegisterObject(new MobileParty("looter_party") { Name = new TextObject("Looters"), ActualClan = bandits, Position2D = hideout.Position2D, CurrentSettlement = hideout });
            looters.MemberRoster.AddToCounts(objectManager.GetObject<CharacterObject>("looter"), 8);
            MobileParty lordParty = objectManager.RegisterObject(new MobileParty("veren_party") { Name = new TextObject("Veren's Party"), Position2D = otherTown.Position2D });
            lordParty.MemberRoster.AddToCounts(otherLeader.CharacterObject, 1);
            lordParty.MemberRoster.AddToCounts(footman, 30);

            ItemCategory horses = objectManager.RegisterObject(new ItemCategory { StringId = "horse" });
            horse.ItemCategory = horses;
            knight.UpgradeRequiresItemFromCategory = horses;
            mainParty.ItemRoster.AddToCounts(horse, 4);

            foreach (Occupation occupation in new[] { Occupation.Merchant, Occupation.GangLeader, Occupation.Headman, Occupation.RuralNotable })
            {
                objectManager.RegisterObject(new CharacterObject("notable_" + occupation.ToString().ToLowerInvariant()) { Occupation = occupation, Culture = culture });
            }
        }

        /// <summary>
        /// A merchant and a gang leader in each town, a headman in each village, a rural notable in
        /// each village of a castle.
        /// </summary>
        public static void CreateNotables()
        {
            foreach (Settlement settlement in Settlement.All.ToList())
            {
                if (settlement.IsTown)
                {
                    HeroCreator.CreateSpecialHero(Template(Occupation.Merchant), settlement);
                    HeroCreator.CreateSpecialHero(Template(Occupation.GangLeader), settlement);
                }
                else if (settlement.IsVillage)
                {
                    HeroCreator.CreateSpecialHero(Template(Occupation.Headman), settlement);
                    if (settlement.Village.Bound.IsCastle)
                    {
                        HeroCreator.CreateSpecialHero(Template(Occupation.RuralNotable), settlement);
                    }
                }
            }
        }

        /// <summary>
        /// Looks up the template by its id. The game instead picks a notable template from the
        /// settlement culture's templates by occupation.
        /// </summary>
        private static CharacterObject Template(Occupation occupation)
        {
            return MBObjectManager.Instance.GetObject<CharacterObject>("notable_" + occupation.ToString().ToLowerInvariant());
        }

        private static void CreateVillage(MBObjectManager objectManager, string stringId, string name, Settlement bound, Vec2 position)
        {
            Settlement settlement = objectManager.RegisterObject(new Settlement(stringId, new TextObject(name)) { OwnerClan = bound.OwnerClan, Culture = bound.Culture, Position2D = position, Prosperity = 300f });
            new Village(settlement, bound);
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
