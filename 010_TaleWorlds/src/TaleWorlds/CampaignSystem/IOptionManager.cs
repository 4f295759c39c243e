/*
 * Declares a single contract that supplies the game's auto-save interval.
 */
using TaleWorlds.Core;

namespace TaleWorlds.CampaignSystem
{
    public interface IOptionManager
    {
        int GetAutoSaveInterval();
    }
}
