// Stand-in for the registry of generated prefabs: each movie name with the view model type it
// takes and the factory that builds it; filled by every IGeneratedUIPrefabCreator in the loaded
// assemblies.
using System;
using System.Collections.Generic;
using System.Reflection;
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.GauntletUI.PrefabSystem
{
    public delegate GeneratedPrefabInstantiationResult CreateGeneratedWidget(UIContext context, Dictionary<string, object> data);

    public interface IGeneratedUIPrefabCreator
    {
        void CollectGeneratedPrefabDefinitions(GeneratedPrefabContext generatedPrefabContext);
    }

    public class GeneratedPrefabContext
    {
        private readonly Dictionary<string, Dictionary<string, CreateGeneratedWidget>> _prefabCreators = new Dictionary<string, Dictionary<string, CreateGeneratedWidget>>();

        /// <summary>
        /// Asks every prefab creator class of the loaded assemblies for its prefabs.
        /// </summary>
        public void CollectPrefabs()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (Type type in assembly.GetTypes())
                {
                    if (typeof(IGeneratedUIPrefabCreator).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract)
                    {
                        ((IGeneratedUIPrefabCreator)Activator.CreateInstance(type)).CollectGeneratedPrefabDefinitions(this);
                    }
                }
            }
        }

        public void AddGeneratedPrefab(string prefabName, string variantName, CreateGeneratedWidget creator)
        {
            if (!_prefabCreators.TryGetValue(prefabName, out Dictionary<string, CreateGeneratedWidget> variants))
            {
                variants = new Dictionary<string, CreateGeneratedWidget>();
                _prefabCreators.Add(prefabName, variants);
            }
            variants[variantName] = creator;
        }

        /// <summary>
        /// Builds the prefab registered under that name for that view model type; null when none is.
        /// </summary>
        public GeneratedPrefabInstantiationResult InstantiatePrefab(UIContext context, string prefabName, string variantName, Dictionary<string, object> data)
        {
            if (_prefabCreators.TryGetValue(prefabName, out Dictionary<string, CreateGeneratedWidget> variants) && variants.TryGetValue(variantName, out CreateGeneratedWidget creator))
            {
                return creator(context, data);
            }
            return null;
        }
    }

    public class GeneratedPrefabInstantiationResult
    {
        private readonly Dictionary<string, object> _data = new Dictionary<string, object>();

        public Widget Root { get; private set; }

        public GeneratedPrefabInstantiationResult(Widget root)
        {
            Root = root;
        }

        public void AddData(string key, object value)
        {
            _data[key] = value;
        }

        public object GetExtensionData(string key)
        {
            return _data.TryGetValue(key, out object value) ? value : null;
        }
    }
}
