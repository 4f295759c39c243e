/*
 * Exposes public fields of several primitive types with set default values, and prints a message
 * through MBDebug when OnInit runs. Its tick only reads GameEntity into a local.
 */
using NetworkMessages.FromServer;
using System.Diagnostics;
using TaleWorlds.DotNet;
using TaleWorlds.Engine;
using TaleWorlds.Library;
using Debug = TaleWorlds.Library.Debug;

namespace TaleWorlds.MountAndBlade
{
    //a script to visually debug some variables. 
    public class MBTestEntity : ScriptComponentBehaviour
    {
        public long iamlong = 1;
        public short iamshort = 3;
        public uint iamuint = 5;
        public byte iambyte = 7;
        public float iamfloat = 8.3f;
        public string iamstring = "[DEBUG]i am very very string";
        public bool iambool = true;

        protected internal override void OnInit()
        {
            MBDebug.Print("MBTestEntity : OnInit called.", 0, Debug.DebugColor.White, 17592186044416UL);
        }
        
        protected internal override void OnTick(float dt)
        {
            var g = GameEntity;
        }
    }
}
