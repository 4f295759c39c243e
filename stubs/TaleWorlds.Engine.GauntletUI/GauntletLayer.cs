// Stand-in for the engine's UI layer: it holds the movies loaded on it, each built from the
// generated prefab registered under the movie's name for the view model's type, or else from the
// prefab file of that name in a loaded module (Modules/<id>/GUI/Prefabs/<name>.xml).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TaleWorlds.Engine.Screens;
using TaleWorlds.GauntletUI;
using TaleWorlds.GauntletUI.Data;
using TaleWorlds.GauntletUI.PrefabSystem;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;

namespace TaleWorlds.Engine.GauntletUI
{
    public class GauntletLayer : ScreenLayer
    {
        private readonly List<IGauntletMovie> _movies = new List<IGauntletMovie>();

        public UIContext UIContext { get; } = new UIContext();

        public IReadOnlyList<IGauntletMovie> Movies
        {
            get { return _movies; }
        }

        public GauntletLayer(int localOrder, string categoryId = "GauntletLayer") : base(localOrder, categoryId)
        {
        }

        /// <summary>
        /// Builds the movie and binds the view model to it: the generated prefab registered under
        /// that name for the view model's type, or else the prefab file of that name in the first
        /// loaded module that has one. Null when there is neither.
        /// </summary>
        public IGauntletMovie LoadMovie(string movieName, ViewModel dataSource)
        {
            Dictionary<string, object> data = new Dictionary<string, object> { { "DataSource", dataSource } };
            GeneratedPrefabInstantiationResult result = UIResourceManager.GeneratedPrefabContext.InstantiatePrefab(UIContext, movieName, dataSource.GetType().FullName, data);
            IGauntletMovie movie = (IGauntletMovie)result?.GetExtensionData("Movie");
            string prefabPath = Module.CurrentModule?.ModuleIds.Select(id => BasePath.Name + "Modules/" + id + "/GUI/Prefabs/" + movieName + ".xml").FirstOrDefault(File.Exists);
            if (movie == null && prefabPath != null)
            {
                movie = GauntletMovie.Load(UIContext, movieName, prefabPath, dataSource);
            }
            if (movie != null)
            {
                _movies.Add(movie);
            }
            return movie;
        }

        public void ReleaseMovie(IGauntletMovie movie)
        {
            _movies.Remove(movie);
            movie.Release();
        }
    }
}
