// Stand-in for the mod settings library's global settings: one instance per settings type, with
// its properties' defaults, overridden by the values in <FolderName>/<Id>.json of the settings
// folder (Configs/ModSettings/Global/ in the game folder) when that file exists.
using System.IO;
using System.Reflection;
using System.Text.Json;
using TaleWorlds.Library;

namespace MCM.Abstractions.Settings.Base.Global
{
    public abstract class GlobalSettings<T> where T : GlobalSettings<T>, new()
    {
        private static T _instance;

        public static T Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new T();
                    _instance.Load();
                }
                return _instance;
            }
        }

        public abstract string Id { get; }

        public abstract string DisplayName { get; }

        public virtual string FolderName
        {
            get { return ""; }
        }

        public virtual string Format
        {
            get { return "json"; }
        }

        private void Load()
        {
            string path = BasePath.Name + "Configs/ModSettings/Global/" + FolderName + "/" + Id + ".json";
            if (!File.Exists(path))
            {
                return;
            }
            using JsonDocument document = JsonDocument.Parse(File.ReadAllText(path));
            foreach (JsonProperty value in document.RootElement.EnumerateObject())
            {
                PropertyInfo property = GetType().GetProperty(value.Name);
                if (property != null && property.CanWrite)
                {
                    property.SetValue(this, value.Value.Deserialize(property.PropertyType));
                }
            }
        }
    }

    public abstract class AttributeGlobalSettings<T> : GlobalSettings<T> where T : GlobalSettings<T>, new()
    {
    }
}
