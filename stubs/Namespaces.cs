// Namespaces the parts import that hold nothing they use.
namespace TaleWorlds.CampaignSystem.Settlements { }
