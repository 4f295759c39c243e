using TaleWorlds.Engine;

namespace TaleWorlds.MountAndBlade
{
    /// <summary>
    /// Builds an animated lumberjack with an axe on its first tick.
    /// </summary>
    public class Lumberjack : ScriptComponentBehaviour
    {
        private bool _initialized;
        protected internal override void OnTick(float dt)
        {
            base.OnTick(dt);

            //only build meta mesh once
            if (_initialized == false)
            {
                // Set first so the setup runs only once.
                _initialized = true;

                //build skeleth to hold the axe
                this.GameEntity.CreateSimpleSkeleton("human_skeleton");

                //copy meta mesh to skeleton
                this.GameEntity.CopyComponentsToSkeleton();

                //set animation
                this.GameEntity.Skeleton.SetAnimationAtChannel("lumberjack", 0);

                //create hatched meta mesh
                MetaMesh hatchedmetaMesh = MetaMesh.GetCopy("peasent_hatchet", true, false);

                //attach creted meta mesh to skeleton hand bone
                this.GameEntity.AddMultiMeshToSkeletonBone(hatchedmetaMesh, 27);
            }
        }
    }
}
