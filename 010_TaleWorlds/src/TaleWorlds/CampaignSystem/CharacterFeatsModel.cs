/*
 * Abstract game model that supplies a culture's feats, either as the positive or negative set or
 * as both together.
 */
using System.Collections.Generic;
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
	public abstract class CharacterFeatsModel : GameModel
	{
		public abstract List<FeatObject> GetCulturalFeats(CultureObject culture, bool positiveFeats = true);

		public abstract List<FeatObject> GetAllFeatsForCulture(CultureObject culture);

		protected CharacterFeatsModel()
		{
		}
	}
}
