// Stand-in for the game's message service: each message goes to the listeners the screen
// registers and, as the stand-in renderer, to standard output as a plain line.
using System;

namespace TaleWorlds.Core
{
    public static class InformationManager
    {
        public static event Action<InformationMessage> DisplayMessageInternal;

        public static void DisplayMessage(InformationMessage message)
        {
            Console.WriteLine(message.Information);
            DisplayMessageInternal?.Invoke(message);
        }
    }
}
