/*
 * Copies the editor-set float fields into rInfo on every game and editor tick: ambient, sun and
 * fog colours by channel, the fog coefficient and the region power. Because the copy repeats each
 * tick, a change to a field shows at the next tick, and anything else written to those rInfo
 * members is overwritten.
 */
using TaleWorlds.DotNet;
using TaleWorlds.Engine;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
    public class RegionInfoEntity : ScriptComponentBehaviour
    {
        [EditableScriptComponentVariable(false)]
        public RegionInfo rInfo;

        //region ambient
        public float ambientColorR;
        public float ambientColorG;
        public float ambientColorB;

        //sun color
        public float sunColorR;
        public float sunColorG;
        public float sunColorB;

        //fog
        public float fogColorR;
        public float fogColorG;
        public float fogColorB;
        public float fogCoef;
        
        //region power
        public float regionPower;


        protected internal override void OnTick(float dt)
        {
            base.OnTick(dt);
           
            SetRegionInfo();
        }
        protected internal override void OnEditorTick(float dt)
        {
            base.OnEditorTick(dt);
            SetRegionInfo();
        }
        /// <summary>
        /// Only x, y and z of each colour vector are written; any other component keeps its value.
        /// </summary>
        private void SetRegionInfo()
        {
            //region ambient
            rInfo.AmbientColor.x = ambientColorR;
            rInfo.AmbientColor.y = ambientColorG;
            rInfo.AmbientColor.z = ambientColorB;
            //sun color
            rInfo.SunColor.x = sunColorR;
            rInfo.SunColor.y = sunColorG;
            rInfo.SunColor.z = sunColorB;
            //fog
            rInfo.FogCoefficient = fogCoef;
            rInfo.FogColor.x = fogColorR;
            rInfo.FogColor.y = fogColorG;
            rInfo.FogColor.z = fogColorB;
            //region power
            rInfo.RegionPower = regionPower;
        }
    }
}
