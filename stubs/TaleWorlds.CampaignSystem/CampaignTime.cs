// Stand-in for the campaign's clock value: in-game hours since the campaign began.
namespace TaleWorlds.CampaignSystem
{
    public struct CampaignTime
    {
        public const int HoursInDay = 24;

        public const int DaysInWeek = 7;

        private readonly double _hours;

        private CampaignTime(double hours)
        {
            _hours = hours;
        }

        public static CampaignTime Now
        {
            get { return Campaign.Current.CurrentTime; }
        }

        public double ToHours
        {
            get { return _hours; }
        }

        public double ToDays
        {
            get { return _hours / HoursInDay; }
        }

        public static CampaignTime Hours(double hours)
        {
            return new CampaignTime(hours);
        }
    }
}
