/*
 * Component that keeps the RangedSiegeWeapon given to its constructor. Its game tick only calls
 * the base tick, and its editor tick runs the base editor tick and then the game tick.
 */
using System.Diagnostics;
using TaleWorlds.Engine;
using TaleWorlds.Core;
using Debug = TaleWorlds.Library.Debug;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
    public class ShootingAreaVisualiser : UsableMissionObjectComponent
    {
        RangedSiegeWeapon _target;
        public ShootingAreaVisualiser(RangedSiegeWeapon target)
        {
            _target = target;
        }

        protected internal override void OnTick(float dt) 
        {
            base.OnTick(dt);
        }
        protected internal override void OnEditorTick(float dt) 
        {
            base.OnEditorTick(dt);
            OnTick(dt);
        }
    }
}
