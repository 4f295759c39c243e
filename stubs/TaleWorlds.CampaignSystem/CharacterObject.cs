// Stand-in for a campaign character: a troop kind with its culture, tier, occupation, skills, traits
// and upgrade targets (and what an upgrade costs), or the character of a hero. A troop loads from an
// NPCCharacter element of a module's data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using TaleWorlds.Core;
using TaleWorlds.Localization;
using TaleWorlds.ObjectSystem;

namespace TaleWorlds.CampaignSystem
{
    public class CharacterObject : BasicCharacterObject
    {
        internal MBCharacterSkills CharacterSkills;

        private readonly Dictionary<TraitObject, int> _traits = new Dictionary<TraitObject, int>();

        public static CharacterObject PlayerCharacter
        {
            get { return Hero.MainHero?.CharacterObject; }
        }

        public Hero HeroObject { get; internal set; }

        /// <summary>
        /// A hero's character bears the hero's name.
        /// </summary>
        public override TextObject Name
        {
            get { return HeroObject != null ? HeroObject.Name : base.Name; }
        }

        public override bool IsHero
        {
            get { return HeroObject != null; }
        }

        public override bool IsFemale
        {
            // Always false for a troop here, unlike the game, which reads a troop's sex from its
            // data.
            get { return HeroObject != null && HeroObject.IsFemale; }
        }

        public int Tier { get; set; }

        public Occupation Occupation { get; set; }

        public CultureObject Culture { get; internal set; }

        public CharacterObject[] UpgradeTargets { get; internal set; } = new CharacterObject[0];

        public ItemCategory UpgradeRequiresItemFromCategory { get; internal set; }

        public bool IsMounted
        {
            get { return Equipment != null && Equipment[EquipmentIndex.Horse].Item != null; }
        }

        /// <summary>
        /// The XP a troop gathers before it can upgrade: a plain 100 per tier above zero.
        /// </summary>
        public int UpgradeXpCost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 100 * (Tier + 1); }
        }

        public static CharacterObject OneToOneConversationCharacter
        {
            get { return Campaign.Current.ConversationManager.OneToOneConversationCharacter; }
        }

        public static IEnumerable<CharacterObject> FindAll(Func<CharacterObject, bool> predicate)
        {
            return MBObjectManager.Instance.GetObjectTypeList<CharacterObject>().Where(predicate);
        }

        public int GetTraitLevel(TraitObject trait)
        {
            _traits.TryGetValue(trait, out int level);
            return level;
        }

        internal void SetTraitLevel(TraitObject trait, int value)
        {
            _traits[trait] = value;
        }

        /// <summary>
        /// The persona trait the character holds, or null.
        /// </summary>
        public TraitObject GetPersona()
        {
            // Only the curt and ironic personas are checked here, unlike the game, which also has
            // earnest and softspoken personas. A character holding one of those gets null.
            return DefaultTraits.Personas.FirstOrDefault(persona => GetTraitLevel(persona) > 0);
        }

        public CharacterObject(string stringId) : base(stringId)
        {
        }

        public int GetSkillValue(SkillObject skill)
        {
            return IsHero ? HeroObject.GetSkillValue(skill) : CharacterSkills?.Skills.GetPropertyValue(skill) ?? 0;
        }

        public int GetUpgradeGoldCost(PartyBase party, int index)
        {
            return Campaign.Current.Models.PartyTroopUpgradeModel.GetGoldCostForUpgrade(party, this, UpgradeTargets[index]);
        }

        public int GetUpgradeXpCost(PartyBase party, int index)
        {
            // Party and index are ignored in this stub: the cost is 100 × (Tier + 1), so 300 at
            // tier 2. The game instead asks its troop upgrade model for the cost of the chosen
            // target.
            return UpgradeXpCost;
        }

        /// <summary>
        /// Reads the name, level, tier, occupation, culture, skills and equipment sets of an
        /// NPCCharacter element.
        /// </summary>
        public override void Deserialize(MBObjectManager objectManager, XmlNode node)
        {
            base.Deserialize(objectManager, node);
            Name = new TextObject(node.Attributes["name"]?.Value);
            Level = Convert.ToInt32(node.Attributes["level"]?.Value ?? "1");
            Tier = Convert.ToInt32(node.Attributes["tier"]?.Value ?? "0");
            Occupation = (Occupation)Enum.Parse(typeof(Occupation), node.Attributes["occupation"]?.Value ?? "NotAssigned");
            Culture = objectManager.ReadObjectReferenceFromXml<CultureObject>("culture", node);
            // Upgrade targets are not read here, unlike the game, so a loaded troop's
            // UpgradeTargets stays empty.
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.Name == "skills")
                {
                    CharacterSkills = new MBCharacterSkills();
                    CharacterSkills.Skills.Deserialize(objectManager, child);
                }
                else if (child.Name == "Equipments")
                {
                    foreach (XmlNode set in child.ChildNodes)
                    {
                        Equipment equipment = new Equipment(set.Attributes?["civilian"]?.Value == "true");
                        foreach (XmlNode slot in set.ChildNodes)
                        {
                            EquipmentIndex index = (EquipmentIndex)Enum.Parse(typeof(EquipmentIndex), slot.Attributes["slot"].Value);
                            equipment[index] = new EquipmentElement(objectManager.ReadObjectReferenceFromXml<ItemObject>("id", slot));
                        }
                        AddEquipment(equipment);
                    }
                }
            }
        }
    }
}
