// Stand-in for the engine library's own native functions (reference counts of native objects); the
// engine sets IManaged when it starts.
using System;

namespace TaleWorlds.DotNet
{
    public interface IManaged
    {
        void DecreaseReferenceCount(UIntPtr ptr);
    }

    public static class LibraryApplicationInterface
    {
        public static IManaged IManaged;
    }
}
