/*
 * Acts as a pass-through resolver: no object is ever flagged for advanced resolving, and both
 * resolve methods return their input unchanged.
 */
using TaleWorlds.SaveSystem.Load;

namespace TaleWorlds.SaveSystem;

public class DefaultObjectResolver : IObjectResolver
{
    bool IObjectResolver.CheckIfRequiresAdvancedResolving(object originalObject)
    {
        return false;
    }

    object IObjectResolver.ResolveObject(object originalObject)
    {
        return originalObject;
    }

    object IObjectResolver.AdvancedResolveObject(object originalObject, MetaData metaData, ObjectLoadData objectLoadData)
    {
        return originalObject;
    }
}
