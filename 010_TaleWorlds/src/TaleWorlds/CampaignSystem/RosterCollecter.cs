/*
 * Declares an empty public class with no members or behavior.
 */
namespace TaleWorlds.CampaignSystem
{
	public class RosterCollecter
	{
	}
}
