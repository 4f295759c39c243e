// Stand-in for a barter between two heroes: who offers, to whom, and what is on the table.
using System.Collections.Generic;
using TaleWorlds.Localization;

namespace TaleWorlds.CampaignSystem
{
    public class BarterData
    {
        private readonly List<Barterable> _barterables;

        public Hero OffererHero { get; private set; }

        public Hero OtherHero { get; private set; }

        public BarterData(Hero offererHero, Hero otherHero, List<Barterable> barterables)
        {
            OffererHero = offererHero;
            OtherHero = otherHero;
            _barterables = barterables;
        }

        public List<Barterable> GetBarterables()
        {
            return _barterables;
        }
    }

    /// <summary>
    /// A thing put on the table in a barter: its owner, how much of it, and what it is worth to a
    /// faction.
    /// </summary>
    public abstract class Barterable
    {
        public Hero OriginalOwner { get; private set; }

        public abstract TextObject Name { get; }

        public int CurrentAmount { get; set; }

        protected Barterable(Hero originalOwner)
        {
            OriginalOwner = originalOwner;
        }

        public abstract int GetValueForFaction(IFaction faction);
    }
}
