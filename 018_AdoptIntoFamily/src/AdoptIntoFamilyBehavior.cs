/*
 * Adds a town backstreet menu option that turns a wanderer companion in the player's party into a
 * member of the player's clan. The menu option opens a one-pick list of party companions, then a
 * yes/no confirmation that is queued through SubModule to show on the next tick. On "Yes",
 * AdoptSelected fires the hero, changes his character's occupation and origin by reflection, and
 * re-adds him to the clan and party. It then applies the relation gain and renown cost from the
 * MCM settings.
 */
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.Actions;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.Core;
using TaleWorlds.Localization;

namespace AdoptIntoFamily
{
    /// <summary>
    /// SubModule adds this behavior only when the game is a Campaign.
    /// </summary>
    internal class AdoptIntoFamilyBehavior : CampaignBehaviorBase
    {
        /// <summary>
        /// Captured once when the behavior is built, but RelationGain and RenownLoss are read
        /// through it at each adoption, so edits in the settings menu take effect without a
        /// restart.
        /// </summary>
        private readonly AdoptIntoFamilySettings instance = MCM.Abstractions.Settings.Base.Global.GlobalSettings<AdoptIntoFamilySettings>.Instance;

        public override void RegisterEvents()
        {
            CampaignEvents.OnSessionLaunchedEvent.AddNonSerializedListener(this, AddMenuItems);
        }

        private void AddMenuItems(CampaignGameStarter campaignGameStarter)
        {
            // The condition delegate always returns true, so the option is always listed; it is
            // only greyed out when no companion is present.
            campaignGameStarter.AddGameMenuOption("town_backstreet", "adapt_into_family", "Adapot a companion member into your family", delegate (MenuCallbackArgs args)
            {
                args.optionLeaveType = GameMenuOption.LeaveType.Recruit;
                int wandererCount = 0;
                // Counts party roster entries whose character is a hero flagged as a wanderer; one
                // such hero is enough to enable the option.
                for (int i = 0; i < PartyBase.MainParty.MemberRoster.Count; i++)
                {
                    if (PartyBase.MainParty.MemberRoster.GetCharacterAtIndex(i).IsHero && PartyBase.MainParty.MemberRoster.GetCharacterAtIndex(i).HeroObject.IsWanderer)
                    {
                        wandererCount++;
                    }
                }
                if (wandererCount == 0)
                {
                    args.IsEnabled = false;
                    args.Tooltip = new TextObject("You do not have any companions in your party");
                }
                return true;
            }, delegate (MenuCallbackArgs args)
            {
                ShowPartyCompanions();
            }, false, 1, false);
        }

        private void ShowPartyCompanions()
        {
            List<InquiryElement> companionElements = new List<InquiryElement>();
            for (int i = 0; i < PartyBase.MainParty.MemberRoster.Count; i++)
            {
                CharacterObject characterAtIndex = PartyBase.MainParty.MemberRoster.GetCharacterAtIndex(i);
                if (characterAtIndex.IsHero && characterAtIndex.HeroObject.IsWanderer)
                {
                    // The Hero itself is stored as the element identifier so the selection
                    // callback can cast it back.
                    companionElements.Add(new InquiryElement(characterAtIndex.HeroObject, characterAtIndex.HeroObject.Name.ToString(), new ImageIdentifier(CharacterCode.CreateFrom(characterAtIndex.HeroObject.CharacterObject))));
                }
            }
            // One element can be selected; the affirmative callback gets the chosen elements.
            InformationManager.ShowMultiSelectionInquiry(new MultiSelectionInquiryData("Adopt Companion in Family", "Select Companion", companionElements, isExitShown: true, 1, "Continue", null, delegate (List<InquiryElement> selectedHeroElements)
            {
                // A non-null but empty selection ends here without any dialog.
                if (selectedHeroElements != null && !selectedHeroElements.Any())
                    return;
                InformationManager.HideInquiry();
                // The confirmation is queued for SubModule's next tick, so it opens after the
                // current inquiry has been hidden.
                SubModule.ExecuteActionOnNextTick(delegate { InformationManager.ShowInquiry(new InquiryData("Adoption", "You have selected " + GetPotentialCompanion(selectedHeroElements.Select((InquiryElement element) => element.Identifier as Hero)).Name, isAffirmativeOptionShown: true, isNegativeOptionShown: true, "Yes", "No", delegate { AdoptSelected(selectedHeroElements.Select((InquiryElement element) => element.Identifier as Hero)); }, delegate { InformationManager.HideInquiry(); }, ""), false); });
            }, null, ""), false);
        }

        private Hero GetPotentialCompanion(IEnumerable<Hero> companion)
        {
            // First throws on an empty sequence, so callers must pass at least one hero.
            return companion.First();
        }

        private void AdoptSelected(IEnumerable<Hero> companions)
        {
            Hero companion = companions.First();
            // A hero with no last-seen place is given his home settlement before being fired.
            if (companion.LastSeenPlace == null)
            {
                companion.CacheLastSeenInformation(companion.HomeSettlement, true);
                companion.SyncLastSeenInformation();
            }
            RemoveCompanionAction.ApplyByFire(Hero.MainHero.Clan, companion);
            // Looked up on the runtime type, public or not; null when that type has no such field.
            System.Reflection.FieldInfo originCharacterField = companion.CharacterObject.GetType().GetField("_originCharacter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
            var occupationProperty = typeof(CharacterObject).GetProperty("Occupation");
            if (null != occupationProperty && null != occupationProperty.DeclaringType)
            {
                // The property is resolved again on the type that declares it, and SetValue uses
                // that declaration's setter.
                var otherOccupationProperty = occupationProperty.DeclaringType.GetProperty("Occupation");
                if(null != otherOccupationProperty)
                {
                    otherOccupationProperty.SetValue(companion.CharacterObject, Occupation.Lord);
                }
            }
            // Either the origin character object or, failing that, its string-id field is pointed
            // at the player's character.
            if (null != originCharacterField)
            {
                originCharacterField.SetValue(companion.CharacterObject, CharacterObject.PlayerCharacter);
            }
            else
            {
                System.Reflection.FieldInfo originCharacterStringIdField = companion.CharacterObject.GetType().GetField("_originCharacterStringId", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public);
                if (null != originCharacterStringIdField)
                {
                    originCharacterStringIdField.SetValue(companion.CharacterObject, CharacterObject.PlayerCharacter.StringId);
                }
            }
            // These run after ApplyByFire, so the clan and companion links set here are the final
            // ones.
            companion.Clan = Hero.MainHero.Clan;
            companion.CompanionOf = null;
            companion.ChangeState(Hero.CharacterStates.Active);
            companion.IsNoble = true;
            AddHeroToPartyAction.Apply(companion, MobileParty.MainParty, true);
            ChangeRelationAction.ApplyPlayerRelation(companion, instance.RelationGain, true, true);
            // With the default loss of 100, a clan at 350 renown drops to 250.
            Hero.MainHero.Clan.Renown -= instance.RenownLoss;
            // Reopens the backstreet menu so its option state is re-evaluated.
            GameMenu.SwitchToMenu("town_backstreet");
        }

        private void TakeMenuAction()
        {
        }

        /// <summary>
        /// This behavior keeps no state of its own, so nothing is saved or loaded.
        /// </summary>
        public override void SyncData(IDataStore dataStore)
        {
        }
    }
}
