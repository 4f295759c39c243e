// Stand-in for the campaign's events, one set per campaign: the clock's ticks and what happens in
// the world.
using System.Collections.Generic;

namespace TaleWorlds.CampaignSystem
{
    public class CampaignEvents
    {
        internal static CampaignEvents Instance { get; set; }

        private readonly MbEvent<float> _tickEvent = new MbEvent<float>();

        private readonly MbEvent _hourlyTickEvent = new MbEvent();

        private readonly MbEvent _dailyTickEvent = new MbEvent();

        private readonly MbEvent _weeklyTickEvent = new MbEvent();

        private readonly MbEvent<MobileParty> _dailyTickPartyEvent = new MbEvent<MobileParty>();

        private readonly MbEvent<CampaignGameStarter> _onSessionLaunchedEvent = new MbEvent<CampaignGameStarter>();

        private readonly MbEvent<Town, Hero, Hero> _onGovernorChangedEvent = new MbEvent<Town, Hero, Hero>();

        private readonly MbEvent<Hero, List<Hero>, int> _onGivenBirthEvent = new MbEvent<Hero, List<Hero>, int>();

        private readonly MbEvent<Clan> _onClanDestroyedEvent = new MbEvent<Clan>();

        private readonly MbEvent _beforeMissionOpenedEvent = new MbEvent();

        private readonly MbEvent<Hero> _playerMetCharacter = new MbEvent<Hero>();

        /// <summary>
        /// These hand out the event object itself, so any caller can Invoke it. The game's
        /// properties give only the IMbEvent interfaces, which add and clear listeners.
        /// </summary>
        public static MbEvent<float> TickEvent => Instance._tickEvent;
        public static MbEvent HourlyTickEvent => Instance._hourlyTickEvent;
        public static MbEvent DailyTickEvent => Instance._dailyTickEvent;
        public static MbEvent WeeklyTickEvent => Instance._weeklyTickEvent;
        public static MbEvent<MobileParty> DailyTickPartyEvent => Instance._dailyTickPartyEvent;
        public static MbEvent<CampaignGameStarter> OnSessionLaunchedEvent => Instance._onSessionLaunchedEvent;
        public static MbEvent<Town, Hero, Hero> OnGovernorChangedEvent => Instance._onGovernorChangedEvent;
        public static MbEvent<Hero, List<Hero>, int> OnGivenBirthEvent => Instance._onGivenBirthEvent;
        public static MbEvent<Clan> OnClanDestroyedEvent => Instance._onClanDestroyedEvent;
        public static MbEvent BeforeMissionOpenedEvent => Instance._beforeMissionOpenedEvent;
        public static MbEvent<Hero> PlayerMetCharacter => Instance._playerMetCharacter;
    }
}
