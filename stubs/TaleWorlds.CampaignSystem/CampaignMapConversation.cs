// Stand-in for a conversation held on the campaign map, and who takes part in it.
namespace TaleWorlds.CampaignSystem
{
    public static class CampaignMapConversation
    {
        public static void OpenConversation(ConversationCharacterData playerCharacterData, ConversationCharacterData conversationPartnerData)
        {
            Campaign.Current.ConversationManager.OpenMapConversation(playerCharacterData, conversationPartnerData);
        }
    }

    public struct ConversationCharacterData
    {
        public CharacterObject Character;

        public PartyBase Party;

        /// <summary>
        /// Only the character and the party are kept. The horse, weapon, bodyguard, spawn and
        /// civilian-equipment flags are dropped, while the game's struct keeps them.
        /// </summary>
        public ConversationCharacterData(CharacterObject character, PartyBase party = null, bool noHorse = false, bool noWeapon = false, bool spawnAfterFight = false, bool isCivilianEquipmentRequiredForLeader = false, bool noBodyguards = false)
        {
            Character = character;
            Party = party;
        }
    }
}
