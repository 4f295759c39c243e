/*
 * Pairs a module id with an application version, set by the constructor and only privately
 * changeable.
 */
namespace TaleWorlds.Library;

public struct DependedModule
{
    public string ModuleId { get; private set; }

    public ApplicationVersion Version { get; private set; }

    public DependedModule(string moduleId, ApplicationVersion version)
    {
        ModuleId = moduleId;
        Version = version;
    }
}
