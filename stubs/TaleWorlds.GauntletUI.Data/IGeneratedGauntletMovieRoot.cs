// Stand-in for the root widget of a generated movie: it builds its tree and drops its view model.
namespace TaleWorlds.GauntletUI.Data
{
    public interface IGeneratedGauntletMovieRoot
    {
        void CreateWidgets();

        void SetIds();

        void SetAttributes();

        void DestroyDataSource();
    }
}
