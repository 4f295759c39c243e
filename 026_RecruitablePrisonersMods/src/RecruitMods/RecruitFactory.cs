using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using RecruitablePrisonersMods.RecruitMods.Models;
using TaleWorlds.CampaignSystem;
using TaleWorlds.CampaignSystem.SandBox.CampaignBehaviors;
using TaleWorlds.CampaignSystem.SandBox.GameComponents;

namespace RecruitablePrisonersMods.RecruitMods;

/// <summary>
/// The reason why I don't overwrite method in prisonBehavior is because I cannot make prisonBehavior.IsPrisonerRecruitable(character) method
/// easy to change the way i wanted, so add behavior, not really can help because I dont need two same effect of recruitPrisonsBehavior, but still serves
/// in some cases such as:
/// {
/// I want to overwrite GetDailyRecruitedPrisoners method but not others, so I found that the two methods is sealed in prisonBehavior
/// }
/// </summary>
public class RecruitFactory: DefaultPrisonerRecruitmentCalculationModel
{
    /// <summary>
    /// Relative to the game's working directory; the constructor throws if the file is missing.
    /// </summary>
    private const string ConfigPath = "../../Modules/RecruitablePrisonersMods/bin/Win64_Shipping_Client/config.json";
    
    private IReadOnlyCollection<RecruitmentConfiguration> RecruitmentConfiguration { get; set; }
    
    
    public RecruitFactory()
    {
        this.Initialize(null);
    }

    public RecruitFactory(string path)
    {
        this.Initialize(path);
    }

    public void Initialize(string path)
    {
        // A null path falls back to ConfigPath.
        using (var reader = new StreamReader(path ?? ConfigPath))
        {
            var json = reader.ReadToEnd();
            // Entries may come in any order; each one maps a tier to a daily chance.
            RecruitmentConfiguration = JsonConvert.DeserializeObject<ReadOnlyCollection<RecruitmentConfiguration>>(json);
        }
    }

    public override int GetConformityChangePerHour(PartyBase party)
    {
        return 1;
    }

    /// <summary>
    /// Tiers above 6 count as 6. Tier 2 gives 24 * (0.25 + 1.0) = 30; tier 6 or more gives 78.
    /// </summary>
    public override int GetConformityNeededToRecruitPrisoner(CharacterObject character)
    {
        // With a gain of 1 per hour, this is also the number of hours a captive needs.
        return (int)(24 * (0.25f + 0.5f * (character.Tier > 6 ? 6f : (float)character.Tier)));
    }

    public override float[] GetDailyRecruitedPrisoners(MobileParty mainParty)
    {
        // Sorted by Tier, so the array index is only the tier when the file lists each tier once,
        // starting from 0 with no gaps.
        return RecruitmentConfiguration.OrderBy(p => p.Tier).Select(p => p.RecrutedPerDay).ToArray();
    }
}
