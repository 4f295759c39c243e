/*
 * Attribute that gives a character creation stage a suggested order and a flag for hiding it in
 * development mode; each target takes at most one.
 */
using System;

namespace TaleWorlds.CampaignSystem.CharacterCreationContent
{
	[AttributeUsage(System.AttributeTargets.All, AllowMultiple = false)]
	public sealed class CharacterCreationStageAttribute : Attribute
	{
		public readonly int SuggestedOrder;

		public readonly bool IsHiddenInDevelopmentMode;

		public CharacterCreationStageAttribute(int suggestedOrder, bool isHiddenInDevelopmentMode = false)
		{
			SuggestedOrder = suggestedOrder;
			IsHiddenInDevelopmentMode = isHiddenInDevelopmentMode;
		}
	}
}
