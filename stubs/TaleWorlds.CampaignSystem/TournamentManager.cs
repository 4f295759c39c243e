// Stand-in for the campaign's tournament list: the tournaments being held, at most one looked up
// per town.
using System.Collections.Generic;

namespace TaleWorlds.CampaignSystem
{
    public class TournamentManager
    {
        private readonly List<TournamentGame> _activeTournaments = new List<TournamentGame>();

        public void AddTournament(TournamentGame game)
        {
            _activeTournaments.Add(game);
        }

        public TournamentGame GetTournamentGame(Town town)
        {
            return _activeTournaments.Find(game => game.Town == town);
        }
    }
}
