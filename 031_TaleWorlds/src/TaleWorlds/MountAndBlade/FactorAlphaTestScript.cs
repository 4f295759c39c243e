/*
 * Fades the entity in and out. On init, every mesh of each meta-mesh gets a new material from
 * CreateCopy with a half alpha-blend, alpha-test mode and is assigned back. Each game or editor
 * tick then advances ElapsedTime and sets the entity alpha to |sin(ElapsedTime)|.
 */
using TaleWorlds.DotNet;
using TaleWorlds.Engine;

namespace TaleWorlds.MountAndBlade
{
    public class FactorAlphaTestScript : ScriptComponentBehaviour
    {
        public float ElapsedTime;
        public float FactorAlpha;

        /// <summary>
        /// Starts fully opaque at time zero.
        /// </summary>
        public FactorAlphaTestScript()
        {
            this.ElapsedTime = 0;
            this.FactorAlpha = 1;
        }

        protected internal override void OnInit()
        {
            base.OnInit();
            int componentCount = GameEntity.GetComponentCount(GameEntity.ComponentType.MetaMesh);

            for (int i = 0; i < componentCount; ++i)
            {
                var metaMesh = GameEntity.GetMetaMesh(i);
                int meshCount = metaMesh.MeshCount;

                for (int j = 0; j < meshCount; ++j)
                {
                    var mesh = metaMesh.GetMeshAtIndex(j);

                    var material = mesh.GetMaterial();
                    var newMaterial = material.CreateCopy();
                    newMaterial.SetAlphaBlendMode(TaleWorlds.Engine.Material.MBAlphaBlendMode.HaftAlphaBlendAlphaTestF);
                    mesh.SetMaterial(newMaterial);
                }
            }
        }

        /// <summary>
        /// Alpha repeats every pi seconds. Example: about 1.571 s gives 1 (opaque), and about 3.142
        /// s gives 0.
        /// </summary>
        private void CalculateAlpha(float dt)
        {
            float sinResult = 0;
            float cosResult = 0;

            // Calculate sin and cos from the elapsed time
            ElapsedTime += dt;
            Library.MBMath.SinCos(ElapsedTime, out sinResult, out cosResult);

            // Calculate the FactorAlpha
            FactorAlpha = Library.MBMath.Absf(sinResult);
        }

        protected internal override void OnTick(float dt)
        {
            base.OnTick(dt);

            CalculateAlpha(dt);
            GameEntity.SetAlpha(FactorAlpha);
        }

        protected internal override void OnEditorTick(float dt)
        {
            base.OnEditorTick(dt);

            CalculateAlpha(dt);
            GameEntity.SetAlpha(FactorAlpha);
        }
    }
}
