// Stand-in for the code that describes how a character is drawn: its battle equipment's code and
// its id, joined by "@---@".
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
            return new CharacterCode(character.Equipment.CalculateEquipmentCode() + "@---@" + character.StringId);
        }

        public static CharacterCode CreateFrom(string code)
        {
            return new CharacterCode(code);
        }
    }
}
