/*
 * Tests RegimentOfRenown, which lets the player spend clan renown at a keep to turn a troop into a
 * named regiment, then re-equip and rename it. The mod also changes the gold, XP and perk rules
 * for upgrading into regiments. Start fixes the settings, clears the static regiment list and
 * opens Easthaven's keep menu before each case. CreateRegiment drives the create dialogs in order.
 * The tests check the resulting character, the menu when renown is short, the upgrade model, and
 * the save definitions registered when the module loads.
 */
using System.Collections.Generic;
using System.Linq;
using MCM.Abstractions.Settings.Base.Global;
using RegimentOfRenown;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.ComponentInterfaces;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.Core;
using TaleWorlds.SaveSystem;
using TaleWorlds.SaveSystem.Definition;
using Xunit;

namespace Tests.CampaignSystem
{
    public class RegimentOfRenownTests
    {
        /// <summary>
        /// Global settings live for the whole process, so Start sets all four values on every call
        /// instead of relying on the defaults.
        /// </summary>
        private static RegimentOfRenownSettings Settings
        {
            get { return GlobalSettings<RegimentOfRenownSettings>.Instance; }
        }

        private static CampaignSession Start(int createCost = 500, int upgradeCost = 100)
        {
            Settings.RegimentOfRenownCreateCost = createCost;
            Settings.RegimentOfRenownUpgradeCost = upgradeCost;
            Settings.RegimentOfRenownGoldMultiplierCost = 5f;
            Settings.RegimentOfRenownUpgradeXPCostPerTier = 1000;
            // The regiments list is static: a new process starts with it empty.
            RegimentOfRenownBehavior.alreadyCreated.Clear();
            CampaignSession session = new CampaignSession("RegimentOfRenown");
            // Every case starts in the keep menu of Easthaven, where the create, update and rename
            // options are offered.
            MobileParty.MainParty.CurrentSettlement = CampaignSession.Settlement("town_easthaven");
            GameMenu.ActivateGameMenu("town_keep");
            return session;
        }

        private static void Pick(string title)
        {
            // Answers the open multi-selection with every element whose Title matches. A title
            // that matches nothing answers with an empty list.
            InformationManager.AnswerMultiSelectionInquiry(true, InformationManager.ShownMultiSelectionInquiry.InquiryElements.FindAll(element => element.Title == title));
        }

        /// <summary>
        /// The keep's create option, the base troop picked, the confirmation (on the next tick), the
        /// bonus skill picked.
        /// </summary>
        internal static void CreateRegiment(CampaignSession session, string baseTroop, string bonusSkill)
        {
            Assert.True(Campaign.Current.GameMenuManager.SelectOption("town_create_regiment_of_renown"));
            Pick(baseTroop);
            // The troop is picked immediately. The yes/no inquiry is read only after this hour has
            // passed, and its text must name the troop that was picked.
            session.RunHours(1);
            Assert.Equal("create a special units of " + baseTroop, InformationManager.ShownInquiry.Text);
            InformationManager.AnswerInquiry(true);
            Pick(bonusSkill);
        }

        [Fact]
        public void ARegimentIsCreatedFromAnEliteTroopThenItsGearUpdatedAndItRenamed()
        {
            using CampaignSession session = Start(createCost: 100, upgradeCost: 20);
            CharacterObject knight = CampaignSession.Get<CharacterObject>("knight");
            // The character with id vlandia_placeholder_0 becomes the regiment once the knight is
            // chosen.
            CharacterObject regiment = CampaignSession.Get<CharacterObject>("vlandia_placeholder_0");

            CreateRegiment(session, "Knight", "Polearm");

            // After creation, the knight's only upgrade target is the regiment.
            Assert.Equal(new[] { regiment }, knight.UpgradeTargets);
            Assert.Equal("Arin's Knight", regiment.Name.ToString());
            // The regiment is 5 levels above its base troop.
            Assert.Equal(knight.Level + 5, regiment.Level);
            // Riding is scaled by 1.15 and the chosen bonus skill by 1.33, both from a base of 120
            // and truncated by the int cast.
            Assert.Equal((int)(1.15 * 120), regiment.GetSkillValue(DefaultSkills.Riding));
            Assert.Equal((int)(1.33 * 120), regiment.GetSkillValue(DefaultSkills.Polearm));
            // Every non-civilian equipment set carries the knight's horse.
            Assert.All(regiment.AllEquipments.Where(set => !set.IsCivilian), set => Assert.Equal(knight.Equipment[EquipmentIndex.Horse].Item, set[EquipmentIndex.Horse].Item));
            // Starting renown of 150 minus the create cost of 100 passed to Start.
            Assert.Equal(150f - 100f, Hero.MainHero.Clan.Renown);
            // After creation the player is sent back to the town menu, so the keep menu is opened
            // again before updating.
            Assert.Equal("town", Campaign.Current.GameMenuManager.CurrentMenu.StringId);

            GameMenu.ActivateGameMenu("town_keep");
            Assert.True(Campaign.Current.GameMenuManager.SelectOption("town_update_regiment_of_renown"));
            Pick("Arin's Knight");
            session.RunHours(1);
            // The weapon slot is chosen by its label. The next hour shows the replacement list,
            // with "Empty" first and then the items by name.
            Pick("Wep0 (Lance)");
            session.RunHours(1);
            Assert.Equal(new[] { "Empty", "Arming Sword", "Broad Axe", "Crossbow", "Hunting Bow", "Javelins", "Lance" }, InformationManager.ShownMultiSelectionInquiry.InquiryElements.Select(element => element.Title));
            Pick("Arming Sword");
            session.RunHours(1);

            Assert.All(regiment.AllEquipments.Where(set => !set.IsCivilian), set => Assert.Equal("vlandia_sword_1_t2", set[EquipmentIndex.Weapon0].Item.StringId));
            // The update cost of 20 comes out of the 50 left after creation, leaving 30.
            Assert.Equal(50f - 20f, Hero.MainHero.Clan.Renown);

            Assert.True(Campaign.Current.GameMenuManager.SelectOption("town_rename_regiment_of_renown"));
            Pick("Arin's Knight");
            session.RunHours(1);
            // Answering the text inquiry renames the regiment at once.
            InformationManager.AnswerTextInquiry(true, "Iron Lances");
            Assert.Equal("Iron Lances", regiment.Name.ToString());
        }

        [Fact]
        public void CreatingIsDisabledWithItsCostWhenRenownIsShortInTownsAndCastles()
        {
            using CampaignSession session = Start();

            // With the default create cost of 500 and only 150 renown, the option is shown
            // disabled with the cost as its tooltip, in both the town keep and the castle menu.
            MenuCallbackArgs town = Campaign.Current.GameMenuManager.ShowOption("town_create_regiment_of_renown");
            GameMenu.ActivateGameMenu("castle");
            MenuCallbackArgs castle = Campaign.Current.GameMenuManager.ShowOption("castle_create_regiment_of_renown");

            Assert.All(new[] { town, castle }, args => Assert.False(args.IsEnabled));
            Assert.All(new[] { town, castle }, args => Assert.Equal("500 renown cost for creating a regiment of renown", args.Tooltip.ToString()));
            // Selecting a disabled option returns false. The castle menu lists exactly the three
            // regiment options, in create, update, rename order.
            Assert.False(Campaign.Current.GameMenuManager.SelectOption("castle_create_regiment_of_renown"));
            Assert.Equal(new[] { "castle_create_regiment_of_renown", "castle_update_regiment_of_renown", "castle_rename_regiment_of_renown" }, Campaign.Current.GameMenuManager.CurrentMenu.MenuOptions.Select(option => option.IdString));
        }

        [Fact]
        public void UpgradingIntoARegimentCostsMoreGoldAndXpPerTierAndOnlyThePlayersClanMayDoIt()
        {
            using CampaignSession session = Start(createCost: 100);
            CharacterObject knight = CampaignSession.Get<CharacterObject>("knight");
            CharacterObject squire = CampaignSession.Get<CharacterObject>("squire");
            CreateRegiment(session, "Knight", "Riding");
            CharacterObject regiment = knight.UpgradeTargets[0];
            PartyBase mainParty = MobileParty.MainParty.Party;
            // A party led by another clan's hero, used to check that only the player's clan may
            // upgrade into the regiment.
            MobileParty otherParty = new MobileParty("veren_party");
            AddHeroToPartyAction.Apply(CampaignSession.Get<Hero>("veren"), otherParty);
            PartyTroopUpgradeModel model = Campaign.Current.Models.PartyTroopUpgradeModel;

            // The knight's regiment and the squire's knight are both tier 6 targets.
            Assert.Equal(5 * squire.GetUpgradeGoldCost(mainParty, 0), knight.GetUpgradeGoldCost(mainParty, 0));
            // The XP cost is the per-tier setting of 1000 times the regiment's tier.
            Assert.Equal(1000 * regiment.Tier, knight.GetUpgradeXpCost(mainParty, 0));
            Assert.True(model.DoesPartyHaveRequiredPerksForUpgrade(mainParty, knight, regiment, out _));
            // The other party fails the perk check and is told that VeteransRespect is required.
            // It cannot upgrade a knight into the regiment, but it can still upgrade a squire into
            // a knight.
            Assert.False(model.DoesPartyHaveRequiredPerksForUpgrade(otherParty.Party, knight, regiment, out PerkObject requiredPerk));
            Assert.Equal(DefaultPerks.Leadership.VeteransRespect, requiredPerk);
            Assert.False(model.CanPartyUpgradeTroopToTarget(otherParty.Party, knight, regiment));
            Assert.True(model.CanPartyUpgradeTroopToTarget(otherParty.Party, squire, knight));
        }

        [Fact]
        public void TheSaveDefinerDefinesTheRegimentsWhenTheModuleLoads()
        {
            using CampaignSession session = Start();

            // The id one above the module's base save id must resolve to the regiment character
            // type. A List of that type must also have a container definition.
            TypeDefinitionBase regiment = SaveManager.DefinitionContext.TryGetTypeDefinition(new TypeSaveId(1436500001 + 1));

            Assert.Equal("RegimentOfRenown.UpgradedCharacter", regiment.Type.FullName);
            Assert.IsType<ContainerDefinition>(SaveManager.DefinitionContext.GetTypeDefinition(typeof(List<>).MakeGenericType(regiment.Type)));
        }
    }
}
