/*
 * Drives the back-street option "adapt_into_family" through a campaign session built from the
 * "AdoptIntoFamily" setup, with the main party placed in town_easthaven's back streets. Selecting
 * the option opens a multi-selection inquiry of the party's wanderers, and after an hour passes a
 * yes/no confirmation follows. Confirming moves the chosen wanderer into the player's clan as a
 * noble and spends renown. Without a wanderer, the option is disabled.
 */
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.Core;
using Xunit;

namespace Tests.CampaignSystem
{
    public class AdoptIntoFamilyTests
    {
        private static void EnterBackStreets()
        {
            MobileParty.MainParty.CurrentSettlement = CampaignSession.Settlement("town_easthaven");
            GameMenu.ActivateGameMenu("town_backstreet");
        }

        [Fact]
        public void OptionIsDisabledWithATooltipWithoutAWandererInTheParty()
        {
            using CampaignSession session = new CampaignSession("AdoptIntoFamily");
            // Firing both wanderers leaves the party with no companion, the one case that disables
            // the option.
            RemoveCompanionAction.ApplyByFire(Hero.MainHero.Clan, CampaignSession.Get<Hero>("wanderer_borin"));
            RemoveCompanionAction.ApplyByFire(Hero.MainHero.Clan, CampaignSession.Get<Hero>("wanderer_cara"));
            EnterBackStreets();

            MenuCallbackArgs args = Campaign.Current.GameMenuManager.ShowOption("adapt_into_family");

            Assert.False(args.IsEnabled);
            Assert.Equal("You do not have any companions in your party", args.Tooltip.ToString());
            // A disabled option cannot be selected, so SelectOption returns false and no inquiry
            // opens.
            Assert.False(Campaign.Current.GameMenuManager.SelectOption("adapt_into_family"));
        }

        [Fact]
        public void InquiryThenConfirmationMakeTheCompanionANobleOfThePlayerClan()
        {
            using CampaignSession session = new CampaignSession("AdoptIntoFamily");
            Hero cara = CampaignSession.Get<Hero>("wanderer_cara");
            Clan playerClan = Hero.MainHero.Clan;
            EnterBackStreets();

            Assert.True(Campaign.Current.GameMenuManager.SelectOption("adapt_into_family"));
            List<InquiryElement> companions = InformationManager.ShownMultiSelectionInquiry.InquiryElements;
            // The inquiry lists the wanderers by hero, borin first and cara second, so
            // companions[1] picks cara.
            Assert.Equal(new object[] { CampaignSession.Get<Hero>("wanderer_borin"), cara }, companions.ConvertAll(element => element.Identifier));
            InformationManager.AnswerMultiSelectionInquiry(true, new List<InquiryElement> { companions[1] });
            // The confirmation is read only after the session has run an hour past the selection.
            session.RunHours(1);
            Assert.Equal("You have selected Cara", InformationManager.ShownInquiry.Text);
            InformationManager.AnswerInquiry(true);

            Assert.Equal(playerClan, cara.Clan);
            Assert.Null(cara.CompanionOf);
            Assert.True(cara.IsNoble);
            Assert.False(cara.IsWanderer);
            Assert.Equal(MobileParty.MainParty, cara.PartyBelongedTo);
            Assert.Equal(cara.HomeSettlement, cara.LastSeenPlace);
            Assert.Equal(50, Hero.MainHero.GetRelation(cara));
            // The clan starts this setup with 150 renown and adoption costs 100, leaving 50.
            Assert.Equal(150f - 100f, playerClan.Renown);
            // After the confirmation the menu stays in the back streets.
            Assert.Equal("town_backstreet", Campaign.Current.GameMenuManager.CurrentMenu.StringId);
        }

        [Fact]
        public void EmptySelectionOrNoAdoptsNobody()
        {
            using CampaignSession session = new CampaignSession("AdoptIntoFamily");
            EnterBackStreets();

            Campaign.Current.GameMenuManager.SelectOption("adapt_into_family");
            // An empty selection still counts as an accepted answer, yet no confirmation follows
            // it.
            InformationManager.AnswerMultiSelectionInquiry(true, new List<InquiryElement>());
            session.RunHours(1);
            Assert.Null(InformationManager.ShownInquiry);

            Campaign.Current.GameMenuManager.SelectOption("adapt_into_family");
            InformationManager.AnswerMultiSelectionInquiry(true, new List<InquiryElement> { InformationManager.ShownMultiSelectionInquiry.InquiryElements[0] });
            session.RunHours(1);
            // Refusing the confirmation leaves borin a wanderer and the renown at 150, as the
            // asserts check.
            InformationManager.AnswerInquiry(false);

            Assert.True(CampaignSession.Get<Hero>("wanderer_borin").IsWanderer);
            Assert.Equal(150f, Hero.MainHero.Clan.Renown);
        }
    }
}
