/*
 * Names which kind of button click, if any, is being handled.
 */
namespace TaleWorlds.GauntletUI
{
    enum ButtonClickState
    {
        None,
        HandlingClick,
        HandlingAlternateClick
    }
}
