/*
 * Holds the mod's tunable settings and their default values.
 */
namespace DailySkillProgression
{
    public class Config
    {
        public int SkillsPerDay { get; set; } = 5;
        public float DaysToLevelUp { get; set; } = 3.0f;
    }
}
