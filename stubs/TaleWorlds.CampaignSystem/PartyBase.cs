// Stand-in placeholder for the campaign's party until the campaign lands (002 takes the campaign's assembly from it).
namespace TaleWorlds.CampaignSystem { public class PartyBase { } }
