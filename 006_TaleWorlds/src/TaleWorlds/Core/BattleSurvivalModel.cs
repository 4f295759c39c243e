/*
 * An abstract GameModel subtype that adds no members beyond a protected constructor.
 */
using TaleWorlds.Library;

namespace TaleWorlds.Core
{
    public abstract class BattleSurvivalModel : GameModel
    {
        protected BattleSurvivalModel()
        {
        }
    }
}
