// Stand-in for one element of a troop roster: a kind of character, how many of it, how many wounded,
// their experience.
namespace TaleWorlds.CampaignSystem
{
    public struct TroopRosterElement
    {
        public CharacterObject Character { get; private set; }

        public int Number { get; private set; }

        public int WoundedNumber { get; private set; }

        public int Xp { get; private set; }

        public TroopRosterElement(CharacterObject character, int number, int woundedNumber, int xp)
        {
            Character = character;
            Number = number;
            WoundedNumber = woundedNumber;
            Xp = xp;
        }
    }
}
