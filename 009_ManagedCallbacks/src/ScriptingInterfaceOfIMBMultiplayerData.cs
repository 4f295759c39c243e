/*
 * Implements IMBMultiplayerData with an empty constructor and one static UTF-8 encoding instance.
 */
using System.Runtime.CompilerServices;

namespace ManagedCallbacks
{
  internal class ScriptingInterfaceOfIMBMultiplayerData : TaleWorlds.MountAndBlade.IMBMultiplayerData
  {
    public ScriptingInterfaceOfIMBMultiplayerData()
    {
    }

    /// <summary>
    /// One instance shared by all objects of this class.
    /// </summary>
    private static readonly System.Text.Encoding _utf8 = System.Text.Encoding.UTF8;
  }
}
