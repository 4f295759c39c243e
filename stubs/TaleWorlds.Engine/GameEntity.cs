// Stand-in for the engine's scene entity: a frame under its parent, children, tags, components
// (meta meshes, a light, a skeleton), a factor alpha and scripts.
using System;
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Library;

namespace TaleWorlds.Engine
{
    public sealed class GameEntity
    {
        public enum ComponentType
        {
            MetaMesh
        }

        private readonly List<GameEntity> _children = new List<GameEntity>();

        private readonly List<string> _tags = new List<string>();

        private readonly List<MetaMesh> _metaMeshes = new List<MetaMesh>();

        private readonly List<ScriptComponentBehaviour> _scripts = new List<ScriptComponentBehaviour>();

        private MatrixFrame _frame = MatrixFrame.Identity;

        private Light _light;

        private GameEntity(Scene scene)
        {
            Scene = scene;
        }

        public Scene Scene { get; }

        public string Name { get; set; } = "";

        public EntityFlags EntityFlags { get; set; }

        public GameEntity Parent { get; private set; }

        public IReadOnlyList<GameEntity> Children
        {
            get { return _children; }
        }

        public Skeleton Skeleton { get; private set; }

        public float Alpha { get; private set; } = 1f;

        internal IReadOnlyList<ScriptComponentBehaviour> Scripts
        {
            get { return _scripts; }
        }

        public Vec3 GlobalPosition
        {
            get { return GetGlobalFrame().origin; }
        }

        public static GameEntity CreateEmpty(Scene scene, bool isModifiableFromEditor = true)
        {
            GameEntity entity = new GameEntity(scene);
            scene.AddEntity(entity);
            return entity;
        }

        /// <summary>
        /// Creates the script class of that name (from any loaded assembly) on this entity.
        /// </summary>
        public ScriptComponentBehaviour CreateAndAddScriptComponent(string name)
        {
            Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(assembly => assembly.GetTypes())
                .First(t => t.Name == name && !t.IsAbstract && t.IsSubclassOf(typeof(ScriptComponentBehaviour)));
            ScriptComponentBehaviour script = (ScriptComponentBehaviour)Activator.CreateInstance(type);
            script.AttachTo(this);
            _scripts.Add(script);
            return script;
        }

        public bool HasScriptComponent(string scName)
        {
            return _scripts.Any(script => script.GetType().Name == scName);
        }

        public T GetFirstScriptOfType<T>() where T : ScriptComponentBehaviour
        {
            return _scripts.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// autoLocalizeFrame is ignored in this stub, so the child keeps its local frame and moves
        /// with its new parent; in the engine, setting it recomputes the local frame so the child
        /// stays where it was in the world.
        /// </summary>
        public void AddChild(GameEntity gameEntity, bool autoLocalizeFrame = false)
        {
            gameEntity.Parent?._children.Remove(gameEntity);
            gameEntity.Parent = this;
            _children.Add(gameEntity);
        }

        public MatrixFrame GetFrame()
        {
            return _frame;
        }

        public void SetFrame(ref MatrixFrame frame)
        {
            _frame = frame;
        }

        public MatrixFrame GetGlobalFrame()
        {
            return Parent == null ? _frame : Parent.GetGlobalFrame().TransformToParent(_frame);
        }

        public void SetGlobalFrame(MatrixFrame frame)
        {
            _frame = Parent == null ? frame : Parent.GetGlobalFrame().TransformToLocal(frame);
        }

        /// <summary>
        /// The stand-in gives an entity the extent of a unit box around its origin ([-0.5, 0.5] on
        /// each local axis), placed, turned and scaled by its global frame.
        /// </summary>
        public Vec3 GetBoundingBoxMin()
        {
            return BoundingBoxCorner(-1f);
        }

        public Vec3 GetBoundingBoxMax()
        {
            return BoundingBoxCorner(1f);
        }

        private Vec3 BoundingBoxCorner(float sign)
        {
            MatrixFrame frame = GetGlobalFrame();
            Vec3 halfExtent = new Vec3(
                (Math.Abs(frame.rotation.s.x) + Math.Abs(frame.rotation.f.x) + Math.Abs(frame.rotation.u.x)) * 0.5f,
                (Math.Abs(frame.rotation.s.y) + Math.Abs(frame.rotation.f.y) + Math.Abs(frame.rotation.u.y)) * 0.5f,
                (Math.Abs(frame.rotation.s.z) + Math.Abs(frame.rotation.f.z) + Math.Abs(frame.rotation.u.z)) * 0.5f);
            return frame.origin + halfExtent * sign;
        }

        public void SetLocalPosition(Vec3 position)
        {
            _frame.origin = position;
        }

        public void AddTag(string tag)
        {
            _tags.Add(tag);
        }

        public bool HasTag(string tag)
        {
            return _tags.Contains(tag);
        }

        public void AddLight(Light light)
        {
            _light = light;
        }

        public Light GetLight()
        {
            return _light;
        }

        public void AddComponent(GameEntityComponent component)
        {
            if (component is MetaMesh metaMesh)
            {
                _metaMeshes.Add(metaMesh);
            }
        }

        public void AddMultiMesh(MetaMesh metaMesh, bool updateVisMask = true)
        {
            _metaMeshes.Add(metaMesh);
        }

        public int GetComponentCount(ComponentType componentType)
        {
            return _metaMeshes.Count;
        }

        public MetaMesh GetMetaMesh(int metaMeshIndex)
        {
            return _metaMeshes[metaMeshIndex];
        }

        public Mesh GetFirstMesh()
        {
            return _metaMeshes.Where(metaMesh => metaMesh.MeshCount > 0).Select(metaMesh => metaMesh.GetMeshAtIndex(0)).FirstOrDefault();
        }

        public void SetMaterialForAllMeshes(Material material)
        {
            foreach (MetaMesh metaMesh in _metaMeshes)
            {
                for (int i = 0; i < metaMesh.MeshCount; i++)
                {
                    metaMesh.GetMeshAtIndex(i).SetMaterial(material);
                }
            }
        }

        public void SetAlpha(float alpha)
        {
            Alpha = alpha;
        }

        public void CreateSimpleSkeleton(string skeletonName)
        {
            Skeleton = new Skeleton(skeletonName);
        }

        public void CopyComponentsToSkeleton()
        {
            foreach (MetaMesh metaMesh in _metaMeshes)
            {
                Skeleton.AddComponent(metaMesh.CreateCopy());
            }
        }

        public void AddMultiMeshToSkeletonBone(MetaMesh multiMesh, sbyte boneIndex)
        {
            Skeleton.AddMetaMeshToBone(multiMesh, boneIndex);
        }
    }
}
