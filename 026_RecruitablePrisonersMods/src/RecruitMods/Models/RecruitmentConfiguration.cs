/*
 * One JSON config entry, pairing a troop tier with its daily recruitment rate.
 */
namespace RecruitablePrisonersMods.RecruitMods.Models
{
    public class RecruitmentConfiguration
    {
        public short Tier { get; set; }
        
        public float RecrutedPerDay { get; set; }
    }
}
