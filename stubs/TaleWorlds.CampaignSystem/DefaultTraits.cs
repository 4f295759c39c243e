// Stand-in for the game's traits the parts read, registered in the object manager when a
// campaign's world is made.
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public static class DefaultTraits
    {
        private static readonly string[] TraitIds =
        {
            "Mercy", "Valor", "Generosity", "PersonaCurt", "PersonaIronic", "Commander", "Manager", "Politician",
            "Siegecraft", "SergeantCommandSkills", "WoodsScoutSkills", "HillScoutSkills", "SteppeScoutSkills",
            "DesertScoutSkills", "MarshesLore", "Surgery", "Blacksmith", "RogueSkills", "Fighter",
            "KnightFightingSkills", "CavalryFightingSkills", "HorseArcherFightingSkills", "HopliteFightingSkills",
            "PeltastFightingSkills", "HuscarlFightingSkills", "ArcherFIghtingSkills", "CrossbowmanStyle",
            "BossFightingSkills"
        };

        public static TraitObject Mercy => Get("Mercy");
        public static TraitObject Valor => Get("Valor");
        public static TraitObject Generosity => Get("Generosity");
        public static TraitObject PersonaCurt => Get("PersonaCurt");
        public static TraitObject PersonaIronic => Get("PersonaIronic");
        public static TraitObject Commander => Get("Commander");
        public static TraitObject Manager => Get("Manager");
        public static TraitObject Politician => Get("Politician");
        public static TraitObject Siegecraft => Get("Siegecraft");
        public static TraitObject SergeantCommandSkills => Get("SergeantCommandSkills");
        public static TraitObject WoodsScoutSkills => Get("WoodsScoutSkills");
        public static TraitObject HillScoutSkills => Get("HillScoutSkills");
        public static TraitObject SteppeScoutSkills => Get("SteppeScoutSkills");
        public static TraitObject DesertScoutSkills => Get("DesertScoutSkills");
        public static TraitObject MarshesLore => Get("MarshesLore");
        public static TraitObject Surgery => Get("Surgery");
        public static TraitObject Blacksmith => Get("Blacksmith");
        public static TraitObject RogueSkills => Get("RogueSkills");
        public static TraitObject Fighter => Get("Fighter");
        public static TraitObject KnightFightingSkills => Get("KnightFightingSkills");
        public static TraitObject CavalryFightingSkills => Get("CavalryFightingSkills");
        public static TraitObject HorseArcherFightingSkills => Get("HorseArcherFightingSkills");
        public static TraitObject HopliteFightingSkills => Get("HopliteFightingSkills");
        public static TraitObject PeltastFightingSkills => Get("PeltastFightingSkills");
        public static TraitObject HuscarlFightingSkills => Get("HuscarlFightingSkills");
        public static TraitObject ArcherFIghtingSkills => Get("ArcherFIghtingSkills");
        public static TraitObject CrossbowmanStyle => Get("CrossbowmanStyle");
        public static TraitObject BossFightingSkills => Get("BossFightingSkills");

        /// <summary>
        /// The persona traits, of which a character shows the one it holds.
        /// </summary>
        internal static TraitObject[] Personas => new[] { PersonaCurt, PersonaIronic };

        private static TraitObject Get(string id)
        {
            return MBObjectManager.Instance.GetObject<TraitObject>(id);
        }

        internal static void Register(MBObjectManager objectManager)
        {
            foreach (string traitId in TraitIds)
            {
                // Each trait is made from its id alone in this stub, unlike the game's traits,
                // which also carry a name, a description and a range of levels.
                objectManager.RegisterObject(new TraitObject(traitId));
            }
        }
    }
}
