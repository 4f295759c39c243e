// Stand-in for the game's dialog helpers.
using TaleWorlds.Core;
using TaleWorlds.Localization;

namespace Helpers
{
    public static class DialogHelper
    {
        /// <summary>
        /// Sets a text variable to a text of the game's text tables.
        /// </summary>
        public static void SetDialogString(string stringVariable, string gameTextId)
        {
            MBTextManager.SetTextVariable(stringVariable, GameTexts.FindText(gameTextId));
        }
    }
}
