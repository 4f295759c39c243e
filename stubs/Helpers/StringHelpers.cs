// Stand-in for the game's text helpers: a character's properties as a text variable ({TAG.NAME}).
using System.Collections.Generic;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Localization;

namespace Helpers
{
    public static class StringHelpers
    {
        public static TextObject SetCharacterProperties(string tag, CharacterObject character, TextObject parent = null, bool includeDetails = false)
        {
            TextObject properties = new TextObject(character.Name.ToString(), new Dictionary<string, object> { { "NAME", character.Name } });
            // This sets the tag globally even when a parent is given; the game sets it on the
            // parent.
            MBTextManager.SetTextVariable(tag, properties);
            return properties;
        }

        public static void SetRepeatableCharacterProperties(string tag, CharacterObject character, bool includeDetails = false)
        {
            SetCharacterProperties(tag, character, null, includeDetails);
        }
    }
}
