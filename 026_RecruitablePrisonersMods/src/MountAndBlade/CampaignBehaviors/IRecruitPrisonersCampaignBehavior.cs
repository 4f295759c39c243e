using TaleWorlds.CampaignSystem;

namespace MountAndBlade.CampaignBehaviors
{
    /// <summary>
    /// A behavior that keeps, per captive character, how many of the main party's prisoners can
    /// be recruited.
    /// </summary>
    public interface IRecruitPrisonersCampaignBehavior
    {
        int GetRecruitableNumber(CharacterObject character);

        void SetRecruitableNumber(CharacterObject character, int number);
    }
}
