/*
 * Conversation tag with id OutlawNotableTypeTag that applies only to hero characters whose
 * occupation is Outlaw.
 */
namespace TaleWorlds.CampaignSystem.Conversation.Tags
{
	public class OutlawNotableTypeTag : ConversationTag
	{
		public override string StringId => "OutlawNotableTypeTag";

		public override bool IsApplicableTo(CharacterObject character)
		{
			return character.IsHero && character.Occupation == Occupation.Outlaw;
		}
	}
}
