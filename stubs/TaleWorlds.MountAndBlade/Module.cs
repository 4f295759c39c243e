// Stand-in for the game's module manager: it creates each listed module's SubModule, the game's
// own from Game, any other from Modules/<id>/SubModule.xml under the base path, and calls their
// hooks in the game's order; a module's data files (the Xmls its SubModule.xml names) load into
// each game's object manager. Each start begins from the game's own code, as a new process does:
// the patches an earlier start in this process applied are taken off. Between the modules' load and
// their screen setup it sets up the UI and shows the initial screen with the options the modules
// added. A singleplayer session goes on as a player choosing the sandbox: a campaign on the
// stand-in world, ticked for a week, then ended. A saved campaign loads as a new one on the stand-in
// world whose behaviours then get their saved data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using HarmonyLib;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Engine.GauntletUI;
using TaleWorlds.Engine.Screens;
using TaleWorlds.InputSystem;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade.GauntletUI;
using TaleWorlds.SaveSystem;

namespace TaleWorlds.MountAndBlade
{
    public class Module
    {
        private static readonly Dictionary<string, Type> OfficialSubModules = new Dictionary<string, Type>
        {
            { "Native", typeof(NativeSubModule) },
            { "SandBoxCore", typeof(SandBox.SandBoxCoreSubModule) },
            { "CustomBattle", typeof(CustomBattle.CustomBattleSubModule) },
            { "Sandbox", typeof(SandBox.SandBoxSubModule) },
            { "StoryMode", typeof(StoryMode.StoryModeSubModule) }
        };

        private readonly List<MBSubModuleBase> _subModules = new List<MBSubModuleBase>();

        private readonly List<InitialStateOption> _initialStateOptions = new List<InitialStateOption>();

        private readonly List<string> _xmlPaths = new List<string>();

        public static Module CurrentModule { get; private set; }

        public IReadOnlyList<string> ModuleIds { get; private set; }

        public IReadOnlyList<MBSubModuleBase> SubModules
        {
            get { return _subModules; }
        }

        public Module(IReadOnlyList<string> moduleIds)
        {
            ModuleIds = moduleIds;
            CurrentModule = this;
        }

        /// <summary>
        /// Creates the SubModules and runs the start hooks up to the initial screen.
        /// </summary>
        public void Initialize()
        {
            new Harmony("TaleWorlds.MountAndBlade.Module").UnpatchAll();
            MBAPI.SetObjects(ManagedCallbacks.ScriptingInterfaceObjects.GetObjects());
            foreach (string moduleId in ModuleIds)
            {
                _subModules.Add(CreateSubModule(moduleId));
                Console.WriteLine("Loaded module: " + moduleId);
            }
            SaveManager.InitializeGlobalDefinitionContext(_subModules.Select(subModule => subModule.GetType().Assembly).Prepend(typeof(Module).Assembly).Distinct().ToList());
            foreach (MBSubModuleBase subModule in _subModules)
            {
                subModule.OnSubModuleLoad();
            }
            UIResourceManager.Initialize();
            ScreenManager.PushScreen(new GauntletInitialScreen());
            foreach (MBSubModuleBase subModule in _subModules)
            {
                subModule.OnBeforeInitialModuleScreenSetAsRoot();
            }
        }

        public void AddInitialStateOption(InitialStateOption initialStateOption)
        {
            _initialStateOptions.Add(initialStateOption);
        }

        /// <summary>
        /// The options the modules added, in their order.
        /// </summary>
        public IEnumerable<InitialStateOption> GetInitialStateOptions()
        {
            return _initialStateOptions.OrderBy(option => option.OrderIndex).ToList();
        }

        /// <summary>
        /// Starts a campaign game on the stand-in world and runs the hooks up to the session launch:
        /// each SubModule's OnGameStart, the behaviours' RegisterEvents, OnCampaignStart (behaviours
        /// added there register too), the world's notables, the behaviours' saved data when it loads
        /// a save, OnGameInitializationFinished, the session-launched event.
        /// </summary>
        public Campaign StartCampaign(LoadData loadData = null)
        {
            Campaign campaign = new Campaign(loadData == null ? Campaign.GameLoadingType.NewCampaign : Campaign.GameLoadingType.SavedCampaign);
            Game game = Game.CreateGame(campaign);
            CampaignGameStarter starter = campaign.Initialize(game);
            foreach (string xmlPath in _xmlPaths)
            {
                game.ObjectManager.LoadXml(xmlPath);
            }
            foreach (MBSubModuleBase subModule in _subModules)
            {
                subModule.OnGameStart(game, starter);
            }
            campaign.InitializeBehaviors(starter);
            foreach (MBSubModuleBase subModule in _subModules)
            {
                subModule.OnCampaignStart(game, starter);
            }
            campaign.InitializeBehaviors(starter);
            campaign.CreateNotables();
            if (loadData != null)
            {
                campaign.LoadBehaviorData(loadData.GameData);
            }
            foreach (MBSubModuleBase subModule in _subModules)
            {
                subModule.OnGameInitializationFinished(game);
            }
            campaign.OnSessionLaunched(starter);
            return campaign;
        }

        /// <summary>
        /// A campaign started from the save, as a new game on the stand-in world whose behaviours
        /// get their saved data; null when there is no save of that name.
        /// </summary>
        public Campaign LoadCampaign(string saveName)
        {
            LoadData loadData = SaveManager.Load(saveName);
            return loadData == null ? null : StartCampaign(loadData);
        }

        /// <summary>
        /// One frame of dt seconds: the gamepad's state is checked, each SubModule's
        /// OnApplicationTick, then the open mission's tick (unless the player disabled it) and its
        /// screen's (the campaign map waits meanwhile) or else the campaign's tick. The keys released
        /// in the frame are then let go.
        /// </summary>
        public void Tick(float dt)
        {
            View.InputGamepadEvent.Tick();
            foreach (MBSubModuleBase subModule in _subModules)
            {
                subModule.OnApplicationTick(dt);
            }
            if (Mission.Current != null)
            {
                if (GameStateManager.Current?.ActiveStateDisabledByUser != true)
                {
                    Mission.Current.Tick(dt);
                }
                ScreenManager.Tick(dt);
            }
            else
            {
                Campaign.Current?.Tick(dt);
            }
            Input.OnFrameEnd();
        }

        /// <summary>
        /// Closes the open mission, then ends the game.
        /// </summary>
        public void EndGame()
        {
            Mission.Current?.EndMission();
            Game game = Game.Current;
            foreach (MBSubModuleBase subModule in _subModules)
            {
                subModule.OnGameEnd(game);
            }
            game.Destroy();
        }

        /// <summary>
        /// The campaign, seven in-game days of one-hour ticks, the game's end.
        /// </summary>
        public void RunSingleplayerSession()
        {
            StartCampaign();
            for (int hour = 0; hour < 7 * CampaignTime.HoursInDay; hour++)
            {
                Tick(1f);
            }
            EndGame();
        }

        private MBSubModuleBase CreateSubModule(string moduleId)
        {
            if (OfficialSubModules.TryGetValue(moduleId, out Type official))
            {
                return (MBSubModuleBase)Activator.CreateInstance(official);
            }
            string moduleFolder = BasePath.Name + "Modules/" + moduleId + "/";
            XmlDocument document = new XmlDocument();
            document.Load(moduleFolder + "SubModule.xml");
            XmlNode subModuleNode = document.SelectSingleNode("Module/SubModules/SubModule");
            string dllName = subModuleNode.SelectSingleNode("DLLName").Attributes["value"].Value;
            string className = subModuleNode.SelectSingleNode("SubModuleClassType").Attributes["value"].Value;
            foreach (XmlNode xmlName in document.SelectNodes("Module/Xmls/XmlNode/XmlName"))
            {
                _xmlPaths.Add(moduleFolder + "ModuleData/" + xmlName.Attributes["path"].Value + ".xml");
            }
            Assembly assembly = Assembly.LoadFrom(Path.GetFullPath(moduleFolder + "bin/Win64_Shipping_Client/" + dllName));
            return (MBSubModuleBase)Activator.CreateInstance(assembly.GetType(className, true));
        }
    }
}
