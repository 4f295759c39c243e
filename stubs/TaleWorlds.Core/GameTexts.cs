// Stand-in for the game's text tables, looked up by id in the running game's text manager, with the
// global text variables set so far filled in.
using System.Collections.Generic;
using TaleWorlds.Localization;

namespace TaleWorlds.Core
{
    public static class GameTexts
    {
        private static readonly Dictionary<string, object> Variables = new Dictionary<string, object>();

        public static TextObject FindText(string id, string variation = null)
        {
            return new TextObject(Game.Current.GameTextManager.FindText(id, variation).ToString(), new Dictionary<string, object>(Variables));
        }

        public static void SetVariable(string variableName, string content)
        {
            Variables[variableName] = content;
        }
    }
}
