/*
 * Abstract game model for volunteer recruitment: a hero's daily chance to produce a volunteer in
 * each slot index, the basic volunteer troop the hero offers, and whether the hero may hold
 * recruits at all.
 */
using TaleWorlds.CampaignSystem.Settlements;
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem.ComponentInterfaces
{
    public abstract class VolunteerProductionModel : GameModel
    {        
        public abstract float GetDailyVolunteerProductionProbability(Hero hero, int index, Settlement settlement);
        
        public abstract CharacterObject GetBasicVolunteer(Hero hero);

        public abstract bool CanHaveRecruits(Hero hero);
    }
}
