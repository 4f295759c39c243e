/*
 * Starts singleplayer by passing one fixed argument, which names a module list, to the starter
 * library's Main. A resolve hook loads Bannerlord.exe for any assembly whose name contains
 * "ManagedStarter".
 */
namespace TaleWorlds.MountAndBlade.Launcher.Singleplayer;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Starter = TaleWorlds.Starter.Library.Program;
public class Program
{
    private const string StarterExecutable = "Bannerlord.exe";

    private const string AntiCheatExecutable = "Bannerlord_BE.exe";

    /// <summary>
    /// The static constructor runs before Main, so the hook is in place before Starter.Main needs
    /// that assembly.
    /// </summary>
    static Program()
    {
        AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
    }
    private static int Main(string[] args)
    {
        return Starter.Main(new List<string>
        {
            "/singleplayer _MODULES_*Native*SandBoxCore*CustomBattle*Sandbox*StoryMode*_MODULES_"
        }.ToArray());
    }

    private static Assembly? OnAssemblyResolve(object? sender, ResolveEventArgs args)
    {
        if (args.Name.Contains("ManagedStarter"))
        {
            return Assembly.LoadFrom(StarterExecutable);
        }
        // Null leaves every other name unresolved by this handler.
        return null;
    }
}
