// Stand-in for the campaign's rule models: of each kind, the one added last.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.CampaignSystem.ComponentInterfaces;
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public class GameModels
    {
        private readonly List<GameModel> _models;

        public CharacterDevelopmentModel CharacterDevelopmentModel
        {
            get { return GetModel<CharacterDevelopmentModel>(); }
        }

        public PrisonerRecruitmentCalculationModel PrisonerRecruitmentCalculationModel
        {
            get { return GetModel<PrisonerRecruitmentCalculationModel>(); }
        }

        public PartySizeLimitModel PartySizeLimitModel
        {
            get { return GetModel<PartySizeLimitModel>(); }
        }

        public PartyTroopUpgradeModel PartyTroopUpgradeModel
        {
            get { return GetModel<PartyTroopUpgradeModel>(); }
        }

        public AgeModel AgeModel
        {
            get { return GetModel<AgeModel>(); }
        }

        public CrimeModel CrimeModel
        {
            get { return GetModel<CrimeModel>(); }
        }

        public PartyWageModel PartyWageModel
        {
            get { return GetModel<PartyWageModel>(); }
        }

        public VolunteerProductionModel VolunteerProductionModel
        {
            get { return GetModel<VolunteerProductionModel>(); }
        }

        public CharacterFeatsModel CharacterFeatsModel
        {
            get { return GetModel<CharacterFeatsModel>(); }
        }

        public GameModels(IEnumerable<GameModel> models)
        {
            _models = models.ToList();
        }

        private T GetModel<T>() where T : GameModel
        {
            return _models.OfType<T>().LastOrDefault();
        }
    }
}
