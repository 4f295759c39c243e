// Stand-in for the engine's managed object base: each object gets a managed id, by which the native
// side names it and the managed side finds it again.
using System;
using System.Collections.Generic;

namespace TaleWorlds.DotNet
{
    public abstract class DotNetObject
    {
        private static readonly Dictionary<int, WeakReference<DotNetObject>> Objects = new Dictionary<int, WeakReference<DotNetObject>>();

        // 0 stands for no object.
        private static int _nextManagedId = 1;

        private readonly int _managedId;

        protected DotNetObject()
        {
            lock (Objects)
            {
                _managedId = _nextManagedId++;
                Objects.Add(_managedId, new WeakReference<DotNetObject>(this));
            }
        }

        internal int GetManagedId()
        {
            return _managedId;
        }

        internal static DotNetObject GetManagedObjectWithId(int id)
        {
            lock (Objects)
            {
                return Objects.TryGetValue(id, out WeakReference<DotNetObject> reference) && reference.TryGetTarget(out DotNetObject target) ? target : null;
            }
        }
    }
}
