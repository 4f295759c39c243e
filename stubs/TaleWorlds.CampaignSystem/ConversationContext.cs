// Stand-in for what a conversation is about, which its lines' conditions read.
namespace TaleWorlds.CampaignSystem
{
    public enum ConversationContext
    {
        Default,
        PartyEncounter,
        FreedHero
    }
}
