// Stand-in for what a character does for a living.
namespace TaleWorlds.CampaignSystem
{
    public enum Occupation
    {
        NotAssigned,
        Lord,
        Wanderer,
        Soldier,
        Mercenary,
        GangLeader,
        Artisan,
        Merchant,
        Preacher,
        Headman,
        RuralNotable,
        Townsfolk,
        Tavernkeeper,
        TavernWench,
        TavernGameHost,
        Bandit,
        Outlaw
    }
}
