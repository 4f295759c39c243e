// Stand-in for the game's text variables: what the {NAME} and {NAME.ATTRIBUTE} slots of the texts
// shown show.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace TaleWorlds.Localization
{
    public static class MBTextManager
    {
        private static readonly Dictionary<string, object> Variables = new Dictionary<string, object>();

        public static void SetTextVariable(string variableName, TextObject text, bool sendClients = false)
        {
            Variables[variableName] = text;
        }

        public static void SetTextVariable(string variableName, string text, bool sendClients = false)
        {
            Variables[variableName] = new TextObject(text);
        }

        public static void SetTextVariable(string variableName, int content)
        {
            Variables[variableName] = content;
        }

        /// <summary>
        /// The text as shown: each slot filled from the text variables (a slot with no variable stays
        /// as it is).
        /// </summary>
        public static string GetText(TextObject text)
        {
            return text == null ? "" : Regex.Replace(text.ToString(), @"\{([A-Z_0-9]+)(?:\.([A-Z_0-9]+))?\}", match =>
            {
                if (!Variables.TryGetValue(match.Groups[1].Value, out object value))
                {
                    return match.Value;
                }
                if (match.Groups[2].Success)
                {
                    object attribute = null;
                    (value as TextObject)?.Attributes?.TryGetValue(match.Groups[2].Value, out attribute);
                    return attribute?.ToString() ?? match.Value;
                }
                return value is TextObject textObject ? GetText(textObject) : value?.ToString();
            });
        }
    }
}
