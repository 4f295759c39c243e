using TaleWorlds.CampaignSystem;

namespace MountAndBlade.CampaignBehaviors
{
    /// <summary>
    /// A behavior that gives a newly made hero its starting skills from personality traits, the
    /// hero's own or a template's.
    /// </summary>
    public interface IHeroCreationCampaignBehavior
    {
        void DeriveSkillsFromTraits(Hero hero, CharacterObject templateCharacter = null);
    }
}
