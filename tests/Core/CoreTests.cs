/*
 * Checks three core pieces against small hand-built inputs: reading skill values from XML, scoring
 * troops for spawn order, and reading a food item's morale bonus. XML inputs are parsed by Node
 * and handed to each type's Deserialize method. The troop test threads the same ref counters
 * through three calls, so each call sees the previous call's updates.
 */
using System.Xml;
using TaleWorlds.Core;
using Xunit;

namespace Tests.Core
{
    public class CoreTests
    {
        /// <summary>
        /// Returns the root element of the parsed string, which is the node Deserialize expects;
        /// malformed XML makes LoadXml throw.
        /// </summary>
        private static XmlNode Node(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            return document.DocumentElement;
        }

        [Fact]
        public void CharacterSkillsReadsBothSkillForms()
        {
            Game game = Game.CreateGame(null);
            SkillObject oneHanded = game.ObjectManager.RegisterObject(new SkillObject("OneHanded"));
            SkillObject bow = game.ObjectManager.RegisterObject(new SkillObject("Bow"));
            SkillObject riding = game.ObjectManager.RegisterObject(new SkillObject("Riding"));
            CharacterSkills skills = new CharacterSkills();

            // The input mixes both element forms, Skill or skill with an id attribute and an
            // element named after the skill with a value attribute, and puts a comment node
            // between them that must be skipped.
            skills.Deserialize(game.ObjectManager, Node("<skills><Skill id=\"OneHanded\" value=\"30\"/><!-- c --><Bow value=\"45\"/><skill id=\"Riding\"/></skills>"));

            Assert.Equal(30, skills.GetPropertyValue(oneHanded));
            Assert.Equal(45, skills.GetPropertyValue(bow));
            // Riding's element has no value attribute, and the expected value for it is 1.
            Assert.Equal(1, skills.GetPropertyValue(riding));
        }

        [Fact]
        public void TroopProbabilityRanksHeroesFirstAndTroopsByLevel()
        {
            BasicCharacterObject hero = new BasicCharacterObject("hero") { IsHero = true, Level = 20 };
            BasicCharacterObject recruit = new BasicCharacterObject("recruit") { Level = 6 };
            BasicCharacterObject archer = new BasicCharacterObject("archer") { Level = 16, DefaultFormationClass = FormationClass.Ranged };
            float heroProbability = 3f;
            // Indexed in parallel; across the three calls index 0 moves from 3 waiting and 0
            // enqueued to 1 and 2, and index 1 moves from 1 and 0 to 0 and 1.
            int[] waiting = { 3, 1, 0, 0 };
            int[] enqueued = new int[4];

            // The hero's value is heroProbability as it stood before the call (3), and the call
            // lowers it by one to 2.
            float heroValue = TroopSupplierProbabilityHelper.GetProbabilityForTroopAndUpdateStructures(null, hero, 4, UnitSpawnPrioritizations.HighLevel, ref heroProbability, ref waiting, ref enqueued);
            float recruitValue = TroopSupplierProbabilityHelper.GetProbabilityForTroopAndUpdateStructures(null, recruit, 4, UnitSpawnPrioritizations.LowLevel, ref heroProbability, ref waiting, ref enqueued);
            float archerValue = TroopSupplierProbabilityHelper.GetProbabilityForTroopAndUpdateStructures(null, archer, 4, UnitSpawnPrioritizations.Homogeneous, ref heroProbability, ref waiting, ref enqueued);

            Assert.Equal(3f, heroValue);
            Assert.Equal(2f, heroProbability);
            // Under LowLevel the recruit scores negative, −(2/4 + 6) = −6.5, with its level 6 as
            // the whole part.
            Assert.Equal(-(2f / 4f + 6f), recruitValue);
            // Under Homogeneous the archer scores 0.25, one over the same 4 passed as the third
            // argument.
            Assert.Equal(1f / 4f, archerValue);
            Assert.Equal(new[] { 1, 0, 0, 0 }, waiting);
            Assert.Equal(new[] { 2, 1, 0, 0 }, enqueued);
        }

        [Fact]
        public void FoodItemComponentReadsItsMoraleBonus()
        {
            FoodItemComponent food = new FoodItemComponent();

            food.Deserialize(null, Node("<ItemComponent morale_bonus=\"4\"/>"));

            Assert.Equal(4, food.MoraleBonus);
            // GetCopy must carry the deserialized bonus over to the copy.
            Assert.Equal(4, ((FoodItemComponent)food.GetCopy()).MoraleBonus);
        }
    }
}
