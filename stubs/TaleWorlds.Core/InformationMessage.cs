// Stand-in for one message line shown to the player (printed in plain text, without its colour).
using TaleWorlds.Library;

namespace TaleWorlds.Core
{
    public class InformationMessage
    {
        public string Information { get; set; }

        public InformationMessage(string information)
        {
            Information = information;
        }

        public InformationMessage(string information, Color color) : this(information)
        {
        }
    }
}
