// Stand-in for the running game's text manager. No text tables are loaded here, so a text is its
// id.
using TaleWorlds.Localization;

namespace TaleWorlds.Core
{
    public class GameTextManager
    {
        public TextObject FindText(string id, string variation = null)
        {
            return new TextObject(variation == null ? id : id + "." + variation);
        }
    }
}
