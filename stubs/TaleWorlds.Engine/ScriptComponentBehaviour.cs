// Stand-in for the engine's script component: a managed script on an entity that the scene
// initialises once and ticks every frame (the editor's hooks in an editor scene).
using System.Reflection;

namespace TaleWorlds.Engine
{
    public abstract class ScriptComponentBehaviour
    {
        private bool _isInitialized;

        public GameEntity GameEntity { get; private set; }

        public Scene Scene
        {
            get { return GameEntity.Scene; }
        }

        internal void AttachTo(GameEntity gameEntity)
        {
            GameEntity = gameEntity;
        }

        /// <summary>
        /// The editor's edit of a field: sets it, then tells the script which one changed.
        /// </summary>
        internal void SetEditorVariable(string variableName, object value)
        {
            GetType().GetField(variableName, BindingFlags.Instance | BindingFlags.Public).SetValue(this, value);
            OnEditorVariableChanged(variableName);
        }

        internal void TickFrame(float dt, bool isEditor)
        {
            if (!_isInitialized)
            {
                _isInitialized = true;
                if (isEditor)
                {
                    OnEditorInit();
                }
                else
                {
                    OnInit();
                }
            }
            if (isEditor)
            {
                OnEditorTick(dt);
            }
            else
            {
                OnTick(dt);
            }
        }

        protected internal virtual void OnInit()
        {
        }

        protected internal virtual void OnEditorInit()
        {
        }

        protected internal virtual void OnTick(float dt)
        {
        }

        protected internal virtual void OnEditorTick(float dt)
        {
        }

        protected internal virtual void OnEditorVariableChanged(string variableName)
        {
        }

        protected internal virtual bool MovesEntity()
        {
            return true;
        }

        protected internal virtual bool IsOnlyVisual()
        {
            return false;
        }
    }
}
