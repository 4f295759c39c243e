// Stand-in for the campaign, the sandbox's game type: its world, managers, models, behaviours and
// clock. The host starts it (Initialize, then the game starter's models and behaviours, then the
// session launch) and ticks it.
using System.Collections.Generic;
using TaleWorlds.CampaignSystem.Conversation;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;
using TaleWorlds.CampaignSystem.SandBox.GameComponents.Party;
using TaleWorlds.Core;
using TaleWorlds.SaveSystem;

namespace TaleWorlds.CampaignSystem
{
    public class Campaign : GameType
    {
        public enum GameLoadingType
        {
            Tutorial,
            NewCampaign,
            SavedCampaign
        }

        public static Campaign Current
        {
            get { return Game.Current?.GameType as Campaign; }
        }

        public GameLoadingType CampaignGameLoadingType { get; private set; }

        public Game CurrentGame { get; private set; }

        public GameMenuManager GameMenuManager { get; private set; }

        public ConversationManager ConversationManager { get; private set; }

        public CampaignBehaviorManager CampaignBehaviorManager { get; private set; }

        public GameModels Models { get; private set; }

        public TournamentManager TournamentManager { get; private set; }

        public MobileParty MainParty { get; internal set; }

        internal Hero MainHero { get; set; }

        internal CampaignTime CurrentTime { get; private set; }

        public IReadOnlyList<CharacterObject> Characters
        {
            get { return CurrentGame.ObjectManager.GetObjectTypeList<CharacterObject>(); }
        }

        public IReadOnlyList<ItemObject> Items
        {
            get { return CurrentGame.ObjectManager.GetObjectTypeList<ItemObject>(); }
        }

        public Campaign(GameLoadingType gameLoadingType)
        {
            CampaignGameLoadingType = gameLoadingType;
            GameMenuManager = new GameMenuManager();
            ConversationManager = new ConversationManager();
            CampaignBehaviorManager = new CampaignBehaviorManager(new List<CampaignBehaviorBase>());
            TournamentManager = new TournamentManager();
            Models = new GameModels(new List<GameModel>());
            CampaignEvents.Instance = new CampaignEvents();
        }

        /// <summary>
        /// Creates the world in the game's object manager and returns the game starter, holding the
        /// campaign's default models, that the SubModules' OnGameStart receive.
        /// </summary>
        public CampaignGameStarter Initialize(Game game)
        {
            CurrentGame = game;
            game.ObjectManager.RegisterType<CharacterObject>("NPCCharacter", "NPCCharacters");
            CampaignWorld.Create(this, game.ObjectManager);
            game.PlayerTroop = MainHero.CharacterObject;
            CampaignGameStarter starter = new CampaignGameStarter(GameMenuManager, ConversationManager, game.GameTextManager, CampaignGameLoadingType == GameLoadingType.Tutorial);
            starter.AddModel(new DefaultCharacterDevelopmentModel());
            starter.AddModel(new DefaultPrisonerRecruitmentCalculationModel());
            starter.AddModel(new DefaultPartySizeLimitModel());
            starter.AddModel(new DefaultPartyTroopUpgradeModel());
            return starter;
        }

        /// <summary>
        /// Takes the starter's models (the last of each kind wins) and hands its behaviours to the
        /// behaviour manager, which registers the events of those it did not hold yet.
        /// </summary>
        public void InitializeBehaviors(CampaignGameStarter starter)
        {
            Models = new GameModels(starter.Models);
            CampaignBehaviorManager.InitializeCampaignBehaviors(starter.CampaignBehaviors);
        }

        public void AddCampaignBehaviorManager(CampaignBehaviorManager manager)
        {
            CampaignBehaviorManager = manager;
        }

        public T GetCampaignBehavior<T>()
        {
            return CampaignBehaviorManager.GetBehavior<T>();
        }

        /// <summary>
        /// Saves what each behaviour syncs, through the save system, under the name.
        /// </summary>
        public SaveResult SaveGame(string saveName)
        {
            CampaignBehaviorDataStore dataStore = new CampaignBehaviorDataStore();
            dataStore.SyncData(CampaignBehaviorManager.Behaviors);
            return SaveManager.Save(saveName, new MetaData(), GameData.CreateFrom(dataStore.GetData()));
        }

        /// <summary>
        /// Hands each behaviour what a save kept of it.
        /// </summary>
        internal void LoadBehaviorData(GameData gameData)
        {
            new CampaignBehaviorDataStore(gameData.GetData()).SyncData(CampaignBehaviorManager.Behaviors);
        }

        public void OnSessionLaunched(CampaignGameStarter starter)
        {
            CampaignEvents.OnSessionLaunchedEvent.Invoke(starter);
        }

        /// <summary>
        /// One map tick: the tick event, then the clock moves on by dt hours (the stand-in map runs
        /// one in-game hour per second) with the hourly, daily and weekly events of each hour passed.
        /// </summary>
        public void Tick(float dt)
        {
            CampaignEvents.TickEvent.Invoke(dt);
            long hoursBefore = (long)CurrentTime.ToHours;
            CurrentTime = CampaignTime.Hours(CurrentTime.ToHours + dt);
            for (long hour = hoursBefore + 1; hour <= (long)CurrentTime.ToHours; hour++)
            {
                CampaignEvents.HourlyTickEvent.Invoke();
                if (hour % CampaignTime.HoursInDay == 0)
                {
                    CampaignEvents.DailyTickEvent.Invoke();
                }
                if (hour % (CampaignTime.HoursInDay * CampaignTime.DaysInWeek) == 0)
                {
                    CampaignEvents.WeeklyTickEvent.Invoke();
                }
            }
        }
    }
}
