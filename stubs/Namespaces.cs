// Stand-in namespaces that files import but from which they use nothing.
namespace TaleWorlds.SaveSystem.TypeResolvers { }
