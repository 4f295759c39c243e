// Stand-in for what the game's conversations keep between lines: the demanded gold, the settlement
// asked about and the option chosen, and whether the player is about to talk to their own man.
using TaleWorlds.CampaignSystem;

namespace Helpers
{
    public static class ConversationHelper
    {
        public static int DemandAmount { get; set; }

        public static bool WillStartTalkWithOwnMan { get; set; }

        public static int SelectedOption { get; set; }

        public static Settlement AskedSettlement { get; set; }
    }
}
