// Stand-in for a movie (a screen's widget tree bound to its view model) as a layer holds it, and
// the movie built by a generated prefab's factory.
using TaleWorlds.GauntletUI.BaseTypes;

namespace TaleWorlds.GauntletUI.Data
{
    public interface IGauntletMovie
    {
        string MovieName { get; }

        Widget RootWidget { get; }

        /// <summary>
        /// Unbinds the view model from the widgets.
        /// </summary>
        void Release();
    }

    public class GeneratedGauntletMovie : IGauntletMovie
    {
        private readonly IGeneratedGauntletMovieRoot _root;

        public string MovieName { get; private set; }

        public Widget RootWidget
        {
            get { return (Widget)_root; }
        }

        public GeneratedGauntletMovie(string movieName, IGeneratedGauntletMovieRoot root)
        {
            MovieName = movieName;
            _root = root;
        }

        public void Release()
        {
            _root.DestroyDataSource();
        }
    }
}
