/*
 * Declares a screen type with no behaviour of its own, tied to the custom battle game state by its
 * attribute.
 */
using TaleWorlds.Core;
using TaleWorlds.Engine;
using TaleWorlds.Engine.Screens;
using TaleWorlds.InputSystem;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade.View.Screen
{
    [GameStateScreen(typeof(CustomBattleState))]
    public class MBCustomBattleScreen : ScreenBase
    {
        /// <summary>
        /// Takes the state but keeps no reference to it.
        /// </summary>
        public MBCustomBattleScreen(CustomBattleState customBattleState)
        {
        }
    }
}
