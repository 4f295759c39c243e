// Stand-in for the origins of mission agents drawn from campaign parties: the troop and the party it
// comes from (a simple origin, a party's troop, a troop of a group of parties).
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public class SimpleAgentOrigin : IAgentOriginBase
    {
        public SimpleAgentOrigin(BasicCharacterObject character, PartyBase party = null)
        {
            Troop = character;
            Party = party;
        }

        public BasicCharacterObject Troop { get; private set; }

        public PartyBase Party { get; private set; }
    }

    public class PartyAgentOrigin : IAgentOriginBase
    {
        public PartyAgentOrigin(PartyBase partyBase, CharacterObject characterObject)
        {
            Party = partyBase;
            Troop = characterObject;
        }

        public BasicCharacterObject Troop { get; private set; }

        public PartyBase Party { get; private set; }
    }

    public class PartyGroupAgentOrigin : IAgentOriginBase
    {
        public PartyGroupAgentOrigin(PartyBase party, CharacterObject troop)
        {
            Party = party;
            Troop = troop;
        }

        public BasicCharacterObject Troop { get; private set; }

        public PartyBase Party { get; private set; }
    }
}
