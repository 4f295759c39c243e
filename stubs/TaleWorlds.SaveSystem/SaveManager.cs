// Stand-in for the save system's entry point (002 takes the save system's assembly from it): the
// save definitions of the game and its loaded modules.
using System;
using System.Collections.Generic;
using System.Reflection;
using TaleWorlds.SaveSystem.Definition;

namespace TaleWorlds.SaveSystem
{
    public static class SaveManager
    {
        public static DefinitionContext DefinitionContext { get; private set; }

        /// <summary>
        /// Defines the saveable types of the assemblies, then runs each saveable type definer they
        /// hold.
        /// </summary>
        public static void InitializeGlobalDefinitionContext(IEnumerable<Assembly> assemblies)
        {
            DefinitionContext = new DefinitionContext();
            foreach (Assembly assembly in assemblies)
            {
                DefinitionContext.AddAssembly(assembly);
            }
            DefinitionContext.FillWithCurrentTypes();
            foreach (Assembly assembly in assemblies)
            {
                foreach (Type type in assembly.GetTypes())
                {
                    if (!type.IsAbstract && typeof(SaveableTypeDefiner).IsAssignableFrom(type))
                    {
                        ((SaveableTypeDefiner)Activator.CreateInstance(type)).Initialize(DefinitionContext);
                    }
                }
            }
        }
    }
}
