// Stand-in for one element of a troop roster: a kind of character and how many of it.
namespace TaleWorlds.CampaignSystem
{
    public struct TroopRosterElement
    {
        public CharacterObject Character { get; private set; }

        public int Number { get; private set; }

        public TroopRosterElement(CharacterObject character, int number)
        {
            Character = character;
            Number = number;
        }
    }
}
