using System;
using System.Xml;
using TaleWorlds.Library;
using TaleWorlds.Localization;
using TaleWorlds.SaveSystem;

namespace TaleWorlds.ObjectSystem
{
    /// <summary>
    /// Saved objects keep the text id, numeric id and registration flag; initialization state is
    /// rebuilt on load.
    /// </summary>
    [SaveableClass(10026)]
    public class MBObjectBase
    {
        [SaveableProperty(1)]
        public string StringId { get; set; }

        [SaveableProperty(2)]
        public MBGUID Id { get; internal set; }

        /// <summary>
        /// Not saved, so it is set again in BeforeLoad for registered objects.
        /// </summary>
        [CachedData]
        public bool IsInitialized { get; internal set; }

        internal bool IsReady { get; set; }

        [SaveableProperty(3)]
        internal bool IsRegistered { get; set; }

        public MBObjectBase() 
        { 
        }

        public MBObjectBase(MBObjectBase other)
        {
            StringId = other.StringId;
        }

        public MBObjectBase(string stringId)
        {
            StringId = stringId;
        }

        public void AfterInitialized()
        {
            IsReady = true;
        }

        public virtual void AfterRegister()
        {
        }

        public virtual void Initialize()
        {
            IsInitialized = true;
        }

        public virtual void Deserialize(MBObjectManager objectManager, XmlNode node)
        {
            Initialize();
            // Throws when the node has no "id" attribute, after Initialize has already run.
            StringId = node.Attributes["id"].Value;
        }

        public virtual void Deserialize(MBObjectManager objectManager, XmlNode node, Type typeOfGameMenusCallbacks)
        {
            Initialize();
            this.StringId = node.Attributes["id"].Value;
        }

        [LoadInitializationCallback]
        public void BeforeLoad(MetaData metaData)
        {
            // When the obsolete manager is present, the object counts as registered only if it is
            // the exact instance stored under its Id there.
            if (ObsoleteObjectManager.Instance != null)
            {
                MBObjectBase mbobjectBase = ObsoleteObjectManager.Instance.GetObject(Id);
                IsRegistered = ((object)mbobjectBase == (object)this);
            }
            if (IsRegistered)
            {
                // Re-registers without running Initialize, so the flag is set directly afterwards.
                MBObjectManager.Instance.TryRegisterObjectWithoutInitialization(this);
                IsInitialized = true;
            }
        }

        protected virtual void OnBeforeLoad()
        {
            if (IsRegistered)
            {
                MBObjectManager.Instance.TryRegisterObjectWithoutInitialization(this);
                IsInitialized = true;
            }
        }

        public virtual TextObject GetName()
        {
            return new TextObject(StringId, null);
        }

        protected virtual void AfterLoad()
        {
        }

        internal void AfterLoadInternal()
        {
            AfterLoad();
        }
    }
}
