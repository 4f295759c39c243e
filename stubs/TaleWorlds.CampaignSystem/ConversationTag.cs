// Stand-in for a tag the conversation texts vary by (a kind of character they apply to).
namespace TaleWorlds.CampaignSystem
{
    public abstract class ConversationTag
    {
        public abstract string StringId { get; }

        public abstract bool IsApplicableTo(CharacterObject character);
    }
}
