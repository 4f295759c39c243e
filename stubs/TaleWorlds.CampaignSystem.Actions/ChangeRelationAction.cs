// Stand-in for the campaign action that changes a hero's relation with the main hero.
namespace TaleWorlds.CampaignSystem.Actions
{
    public static class ChangeRelationAction
    {
        public static void ApplyPlayerRelation(Hero gainedRelationWith, int relation, bool affectRelatives = true, bool showQuickNotification = true)
        {
            Hero.SetRelation(Hero.MainHero, gainedRelationWith, Hero.MainHero.GetRelation(gainedRelationWith) + relation);
        }
    }
}
