// Stand-in for the code that describes how a character is drawn; here the character's id.
namespace TaleWorlds.Core
{
    public class CharacterCode
    {
        public string Code { get; private set; }

        private CharacterCode(string code)
        {
            Code = code;
        }

        public static CharacterCode CreateFrom(BasicCharacterObject character)
        {
            return new CharacterCode(character.StringId);
        }
    }
}
