// Stand-in for the game's text tables, looked up by id in the running game's text manager.
using TaleWorlds.Localization;

namespace TaleWorlds.Core
{
    public static class GameTexts
    {
        public static TextObject FindText(string id, string variation = null)
        {
            return Game.Current.GameTextManager.FindText(id, variation);
        }
    }
}
