// Stand-in for the game's module manager: it creates each listed module's SubModule, the game's
// own from Game, any other from Modules/<id>/SubModule.xml under the base path, and calls their
// hooks in the game's order.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using TaleWorlds.Library;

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
            MBAPI.SetObjects(ManagedCallbacks.ScriptingInterfaceObjects.GetObjects());
            foreach (string moduleId in ModuleIds)
            {
                _subModules.Add(CreateSubModule(moduleId));
                Console.WriteLine("Loaded module: " + moduleId);
            }
            foreach (MBSubModuleBase subModule in _subModules)
            {
                subModule.OnSubModuleLoad();
            }
            foreach (MBSubModuleBase subModule in _subModules)
            {
                subModule.OnBeforeInitialModuleScreenSetAsRoot();
            }
        }

        private static MBSubModuleBase CreateSubModule(string moduleId)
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
            Assembly assembly = Assembly.LoadFrom(Path.GetFullPath(moduleFolder + "bin/Win64_Shipping_Client/" + dllName));
            return (MBSubModuleBase)Activator.CreateInstance(assembly.GetType(className, true));
        }
    }
}
