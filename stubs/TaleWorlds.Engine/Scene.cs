// Stand-in for the engine's scene: it holds the entities, runs their scripts each frame and keeps the
// camera of the last rendered frame.
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.Library;

namespace TaleWorlds.Engine
{
    public sealed class Scene
    {
        private readonly List<GameEntity> _entities = new List<GameEntity>();

        private readonly bool _isEditorScene;

        private Scene(bool isEditorScene)
        {
            _isEditorScene = isEditorScene;
        }

        public static Scene CreateNewScene(bool isEditorScene = false)
        {
            return new Scene(isEditorScene);
        }

        public MatrixFrame LastFinalRenderCameraFrame { get; private set; } = MatrixFrame.Identity;

        public Vec3 LastFinalRenderCameraPosition
        {
            get { return LastFinalRenderCameraFrame.origin; }
        }

        internal void AddEntity(GameEntity entity)
        {
            _entities.Add(entity);
        }

        public void GetEntities(ref List<GameEntity> entities)
        {
            entities.AddRange(_entities);
        }

        public IEnumerable<GameEntity> FindEntitiesWithTag(string tag)
        {
            return _entities.Where(entity => entity.HasTag(tag)).ToList();
        }

        /// <summary>
        /// One frame: each script not yet initialised is initialised, then every script ticks.
        /// </summary>
        public void Tick(float dt)
        {
            foreach (ScriptComponentBehaviour script in _entities.SelectMany(entity => entity.Scripts).ToList())
            {
                script.TickFrame(dt, _isEditorScene);
            }
        }

        /// <summary>
        /// The stand-in renderer draws nothing; it keeps the camera frame it drew from.
        /// </summary>
        public void Render(MatrixFrame cameraFrame)
        {
            LastFinalRenderCameraFrame = cameraFrame;
        }
    }
}
