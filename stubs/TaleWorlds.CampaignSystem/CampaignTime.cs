// Stand-in for the campaign's clock value: in-game hours since the campaign began, shown as days and
// hours.
namespace TaleWorlds.CampaignSystem
{
    public struct CampaignTime
    {
        public const int HoursInDay = 24;

        public const int DaysInWeek = 7;

        /// <summary>
        /// A year of twelve weeks.
        /// </summary>
        public const int DaysInYear = 12 * DaysInWeek;

        /// <summary>
        /// Hours are kept as a double here, while the game's struct counts whole ticks in a long.
        /// </summary>
        private readonly double _hours;

        private CampaignTime(double hours)
        {
            _hours = hours;
        }

        public static CampaignTime Now
        {
            get { return Campaign.Current.TimeNow; }
        }

        public double ToHours
        {
            get { return _hours; }
        }

        public double ToDays
        {
            get { return _hours / HoursInDay; }
        }

        public int GetYear
        {
            get { return (int)(ToDays / DaysInYear); }
        }

        public int GetDayOfYear
        {
            get { return (int)(ToDays % DaysInYear); }
        }

        public int GetHourOfDay
        {
            get { return (int)(_hours % HoursInDay); }
        }

        public static CampaignTime operator -(CampaignTime time1, CampaignTime time2)
        {
            return new CampaignTime(time1._hours - time2._hours);
        }

        public override string ToString()
        {
            return "day " + (int)ToDays + ", hour " + GetHourOfDay;
        }

        public static CampaignTime Hours(double hours)
        {
            return new CampaignTime(hours);
        }
    }
}
