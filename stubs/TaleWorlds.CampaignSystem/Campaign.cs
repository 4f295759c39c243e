// Stand-in for the campaign, the sandbox's game type: its world, managers, models, behaviours and
// clock. The host starts it (Initialize, then the game starter's models and behaviours, the
// world's notables, then the session launch) and ticks it.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.CampaignSystem.Conversation;
using TaleWorlds.CampaignSystem.GameMenus;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;
using TaleWorlds.CampaignSystem.SandBox.GameComponents.Party;
using TaleWorlds.Core;
using TaleWorlds.Library;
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

        internal CampaignTime TimeNow { get; private set; }

        /// <summary>
        /// The campaign's clock in hours.
        /// </summary>
        public static float CurrentTime
        {
            get { return (float)Current.TimeNow.ToHours; }
        }

        public IReadOnlyList<Settlement> Settlements
        {
            get { return Settlement.All; }
        }

        public ConversationContext CurrentConversationContext { get; set; }

        public CampaignMissionManager CampaignMissionManager { get; } = new CampaignMissionManager();

        public KingdomManager KingdomManager { get; } = new KingdomManager();

        public FactionManager FactionManager { get; } = new FactionManager();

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
        /// Creates the world in the game's object manager, opens the map, reads the game menus and
        /// conversations of the Sandbox module's data and returns the game starter, holding the
        /// campaign's default models, that the SubModules' OnGameStart receive.
        /// </summary>
        public CampaignGameStarter Initialize(Game game)
        {
            CurrentGame = game;
            game.ObjectManager.RegisterType<CharacterObject>("NPCCharacter", "NPCCharacters");
            CampaignWorld.Create(this, game.ObjectManager);
            game.PlayerTroop = MainHero.CharacterObject;
            game.GameStateManager.CleanAndPushState(new MapState());
            GameMenuManager.LoadGameMenus(typeof(GameMenusCallbacks), BasePath.Name + "Modules/Sandbox/ModuleData/game_menus.xml");
            ConversationManager.LoadConversations(typeof(ConversationsCallbacks), BasePath.Name + "Modules/Sandbox/ModuleData/conversations.xml");
            CampaignGameStarter starter = new CampaignGameStarter(GameMenuManager, ConversationManager, game.GameTextManager, CampaignGameLoadingType == GameLoadingType.Tutorial);
            starter.AddModel(new DefaultCharacterDevelopmentModel());
            starter.AddModel(new DefaultPrisonerRecruitmentCalculationModel());
            starter.AddModel(new DefaultPartySizeLimitModel());
            starter.AddModel(new DefaultPartyTroopUpgradeModel());
            starter.AddModel(new DefaultAgeModel());
            starter.AddModel(new DefaultCrimeModel());
            starter.AddModel(new DefaultPartyWageModel());
            return starter;
        }

        /// <summary>
        /// The behaviours are in place: the world's notables are born.
        /// </summary>
        public void CreateNotables()
        {
            CampaignWorld.CreateNotables();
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
        /// one in-game hour per second) with the hourly, daily (and each active party's daily) and
        /// weekly events of each hour passed.
        /// </summary>
        public void Tick(float dt)
        {
            CampaignEvents.TickEvent.Invoke(dt);
            long hoursBefore = (long)TimeNow.ToHours;
            TimeNow = CampaignTime.Hours(TimeNow.ToHours + dt);
            for (long hour = hoursBefore + 1; hour <= (long)TimeNow.ToHours; hour++)
            {
                CampaignEvents.HourlyTickEvent.Invoke();
                if (hour % CampaignTime.HoursInDay == 0)
                {
                    CampaignEvents.DailyTickEvent.Invoke();
                    foreach (MobileParty party in CurrentGame.ObjectManager.GetObjectTypeList<MobileParty>().Where(party => party.IsActive))
                    {
                        CampaignEvents.DailyTickPartyEvent.Invoke(party);
                    }
                }
                if (hour % (CampaignTime.HoursInDay * CampaignTime.DaysInWeek) == 0)
                {
                    CampaignEvents.WeeklyTickEvent.Invoke();
                }
            }
        }
    }
}
