// Stand-in for the campaign's hero maker: a hero born from a template character (its occupation
// and culture) in a settlement, with the starting skills the hero creation behaviour derives from
// the template's traits.
using MountAndBlade.CampaignBehaviors;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public static class HeroCreator
    {
        public static Hero CreateSpecialHero(CharacterObject template, Settlement bornSettlement = null, Clan faction = null, Clan supporterOfClan = null, int age = -1)
        {
            string stringId = template.StringId + "_" + (bornSettlement?.StringId ?? "wanderer");
            CharacterObject character = MBObjectManager.Instance.RegisterObject(new CharacterObject(stringId) { Occupation = template.Occupation, Culture = template.Culture });
            TextObject name = new TextObject(template.StringId + (bornSettlement != null ? " of " + bornSettlement.Name : ""));
            Hero hero = MBObjectManager.Instance.RegisterObject(new Hero(stringId, name, character) { Age = age < 0 ? 40f : age, Culture = template.Culture });
            hero.Clan = faction;
            hero.HomeSettlement = bornSettlement;
            hero.CurrentSettlement = bornSettlement;
            Campaign.Current.GetCampaignBehavior<IHeroCreationCampaignBehavior>()?.DeriveSkillsFromTraits(hero, template);
            return hero;
        }
    }
}
