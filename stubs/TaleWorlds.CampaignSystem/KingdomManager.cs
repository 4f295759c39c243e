// Stand-in for the campaign's kingdom matters: when the player's mercenary service is next renewed.
namespace TaleWorlds.CampaignSystem
{
    public class KingdomManager
    {
        /// <summary>
        /// The campaign hour of the next renewal, or -1 when the player serves no kingdom.
        /// </summary>
        public float PlayerMercenaryServiceNextRenewDay { get; set; } = -1f;
    }
}
