// Stand-in for one message line shown to the player.
using TaleWorlds.Library;

namespace TaleWorlds.Core
{
    public class InformationMessage
    {
        public string Information { get; set; }

        public Color Color { get; set; }

        public InformationMessage(string information)
            : this(information, new Color(1f, 1f, 1f))
        {
        }

        public InformationMessage(string information, Color color)
        {
            Information = information;
            Color = color;
        }
    }
}
