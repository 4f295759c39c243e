// Stand-in for the SubModule of the game's own CustomBattle module.
using TaleWorlds.Localization;

namespace TaleWorlds.MountAndBlade.CustomBattle
{
    public class CustomBattleSubModule : MBSubModuleBase
    {
        /// <summary>
        /// Adds the module's option to the initial screen. The stand-in host starts the chosen
        /// session itself (see the starter), so the option runs no action of its own.
        /// </summary>
        protected internal override void OnSubModuleLoad()
        {
            Module.CurrentModule.AddInitialStateOption(new InitialStateOption("CustomBattle", new TextObject("Custom Battle"), 4, null));
        }
    }
}
