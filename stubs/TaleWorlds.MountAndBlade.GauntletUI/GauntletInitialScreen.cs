// Stand-in for the game's initial screen: it shows the "InitialScreen" movie with the options the
// modules added and, as the stand-in renderer, prints each option it shows.
using System;
using TaleWorlds.Engine.GauntletUI;
using TaleWorlds.Engine.Screens;
using TaleWorlds.MountAndBlade.ViewModelCollection.InitialMenu;

namespace TaleWorlds.MountAndBlade.GauntletUI
{
    public class GauntletInitialScreen : ScreenBase
    {
        private GauntletLayer _gauntletLayer;

        private InitialMenuVM _dataSource;

        protected internal override void OnInitialize()
        {
            _dataSource = new InitialMenuVM();
            foreach (InitialStateOption option in Module.CurrentModule.GetInitialStateOptions())
            {
                _dataSource.MenuOptions.Add(new InitialMenuOptionVM(option.Name.ToString(), option.DoAction));
            }
            _gauntletLayer = new GauntletLayer(1);
            _gauntletLayer.LoadMovie("InitialScreen", _dataSource);
            AddLayer(_gauntletLayer);
            foreach (InitialMenuOptionVM option in _dataSource.MenuOptions)
            {
                Console.WriteLine("Initial screen option: " + option.NameText);
            }
        }
    }
}
