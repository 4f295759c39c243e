/*
 * Declares an object resolver: a check whether an object needs advanced resolving, a plain
 * resolve, and a resolve that is also given metadata and load data.
 */
using TaleWorlds.SaveSystem.Load;

namespace TaleWorlds.SaveSystem;

public interface IObjectResolver
{
    bool CheckIfRequiresAdvancedResolving(object originalObject);

    object ResolveObject(object originalObject);

    object AdvancedResolveObject(object originalObject, MetaData metaData, ObjectLoadData objectLoadData);
}
