// Stand-in for a save's header: named text values.
using System.Collections.Generic;

namespace TaleWorlds.SaveSystem
{
    public class MetaData : Dictionary<string, string>
    {
    }
}
