/*
 * Editor test component. When rotateEnabled is set, both ticks roll the entity about its forward
 * axis. In the editor, an entity tagged "new_tag" also grows every tick. OnEditorVariableChanged
 * reacts to four fields by name: adding a shifted mesh copy, retexturing all meshes, moving
 * another entity above this one, or sending this entity to the world origin.
 */
using TaleWorlds.DotNet;
using TaleWorlds.Engine;
using TaleWorlds.Library;

namespace TaleWorlds.MountAndBlade
{
    //a script to visually debug some variables. 
    public class UnitTestScript : ScriptComponentBehaviour
    {
        public float rotationValue;
        public bool rotateEnabled;
        public MetaMesh giveMeshToMe;
        public Texture textureMe;
        public GameEntity bringEntityToMe;
        public SimpleButton takeMeToOrigin;
        
        private void Rotate(float dt)
        {
            MatrixFrame entityFrame = GameEntity.GetFrame();
            // Turns rotationValue times 0.1 radians per second. Example: a value of 10 gives 1
            // rad/s.
            entityFrame.rotation.RotateAboutForward(rotationValue * 0.1f * dt);
            GameEntity.SetFrame(ref entityFrame);
        }
        protected internal override void OnTick(float dt)
        {
            base.OnTick(dt);
            if (rotateEnabled)
            {                
                this.Rotate(dt);
            }
        }

        protected internal override void OnEditorTick(float dt)
        {
            base.OnEditorTick(dt);
            if (rotateEnabled)
            {
                this.Rotate(dt);
            }
            // Growth compounds at 0.1% per tick, so 1000 ticks scale the entity by about 2.72.
            if (GameEntity.HasTag("new_tag"))
            {
                MatrixFrame frame = GameEntity.GetGlobalFrame();
                frame.Scale(new Vec3(1.001f, 1.001f, 1.001f));
                GameEntity.SetGlobalFrame(frame);
            }
        }

        /// <summary>
        /// Matches on field names as strings, so renaming a field also needs the matching string
        /// here.
        /// </summary>
        protected internal override void OnEditorVariableChanged(string variableName)
        {
            base.OnEditorVariableChanged(variableName);
            if (variableName == "giveMeshToMe")
            {
                if (giveMeshToMe != null)
                {
                    // Adds a copy of the chosen mesh shifted 3 units along x of its own frame.
                    MetaMesh metaMeshCopy = giveMeshToMe.CreateCopy();
                    MatrixFrame entityFrame = metaMeshCopy.Frame;
                    entityFrame.origin += new Vec3(3, 0, 0);
                    metaMeshCopy.Frame = entityFrame;
                    GameEntity.AddMultiMesh(metaMeshCopy, true);
                }
            }
            else if (variableName == "textureMe")
            {
                if (textureMe != null)
                {
                    // Starts from the first mesh's material, puts the chosen texture in the
                    // diffuse slot of a copy and applies that copy to every mesh.
                    Material material = GameEntity.GetFirstMesh().GetMaterial().CreateCopy();
                    material.SetTexture(Material.MBTextureType.DiffuseMap, textureMe);
                    GameEntity.SetMaterialForAllMeshes(material);
                }
            }
            else if (variableName == "bringEntityToMe")
            {
                if (bringEntityToMe != null)
                {
                    MatrixFrame frame = bringEntityToMe.GetGlobalFrame();
                    // Keeps the other entity's rotation and moves only its origin to 3 units above
                    // this entity.
                    frame.origin = GameEntity.GetGlobalFrame().origin + new Vec3(0, 0, 3);
                    bringEntityToMe.SetGlobalFrame(frame);
                }
            }
            else if (variableName == "takeMeToOrigin")
            {
                // Acts on every change to takeMeToOrigin without reading its value, and keeps the
                // entity's rotation.
                MatrixFrame frame = GameEntity.GetGlobalFrame();
                frame.origin = new Vec3(0, 0, 0);
                GameEntity.SetGlobalFrame(frame);
            }
        }
    }
}
