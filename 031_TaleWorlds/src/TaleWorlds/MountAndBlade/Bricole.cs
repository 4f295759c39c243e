/*
 * A siege weapon that reports the trebuchet engine type but offers no action or description text
 * for any standing point or entity. It gives TargetFlags.None and a target value of 0.
 */
using System.Collections.Generic;
using NetworkMessages.FromServer;
using TaleWorlds.Core;
using TaleWorlds.Engine;
using TaleWorlds.Library;
using TaleWorlds.Localization;
using TaleWorlds.MountAndBlade.Network.Messages;

namespace TaleWorlds.MountAndBlade
{
    public class Bricole : SiegeWeapon
    {
        public override TextObject GetActionTextForStandingPoint(UsableMissionObject usableGameObject)
        {
            return TextObject.Empty;
        }

        public override string GetDescriptionText(GameEntity gameEntity = null)
        {
            return string.Empty;
        }

        public override SiegeEngineType GetSiegeEngineType() => DefaultSiegeEngineTypes.Trebuchet;

        public override TargetFlags GetTargetFlags() => TargetFlags.None;

        /// <summary>
        /// Returns 0 whatever weapon positions are passed in.
        /// </summary>
        public override float GetTargetValue(List<Vec3> weaponPos) => 0f;
    }
}
