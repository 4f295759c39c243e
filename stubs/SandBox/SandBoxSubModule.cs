// Stand-in for the SubModule of the game's own Sandbox module.
using TaleWorlds.MountAndBlade;
using TaleWorlds.Localization;

namespace SandBox
{
    public class SandBoxSubModule : MBSubModuleBase
    {
        /// <summary>
        /// Adds the module's option to the initial screen. The stand-in host starts the chosen
        /// session itself (see the starter), so the option runs no action of its own.
        /// </summary>
        protected internal override void OnSubModuleLoad()
        {
            Module.CurrentModule.AddInitialStateOption(new InitialStateOption("SandBoxNewGame", new TextObject("Sandbox"), 3, null));
        }
    }
}
