// Stand-in for the origins of mission agents drawn from campaign parties: the party the troop comes
// from (a simple origin, a party's troop, a troop of a group of parties).
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public class SimpleAgentOrigin : IAgentOriginBase
    {
        public SimpleAgentOrigin(BasicCharacterObject character, PartyBase party = null)
        {
            Party = party;
        }

        public PartyBase Party { get; private set; }
    }

    public class PartyAgentOrigin : IAgentOriginBase
    {
        public PartyAgentOrigin(PartyBase partyBase, CharacterObject characterObject)
        {
            Party = partyBase;
        }

        public PartyBase Party { get; private set; }
    }

    public class PartyGroupAgentOrigin : IAgentOriginBase
    {
        public PartyGroupAgentOrigin(PartyBase party, CharacterObject troop)
        {
            Party = party;
        }

        public PartyBase Party { get; private set; }
    }
}
