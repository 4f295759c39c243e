// Stand-in for the campaign's conversation manager, handed to the game starter.
namespace TaleWorlds.CampaignSystem.Conversation
{
    public class ConversationManager
    {
    }
}
