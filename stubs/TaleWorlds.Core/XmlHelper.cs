// Stand-in for the XML attribute readers of the game data loaders.
using System.Xml;

namespace TaleWorlds.Core
{
    public static class XmlHelper
    {
        /// <summary>
        /// The attribute's integer value, or 0 when the node does not carry it.
        /// </summary>
        public static int ReadInt(XmlNode node, string str)
        {
            XmlAttribute attribute = node.Attributes?[str];
            return attribute != null ? int.Parse(attribute.Value) : 0;
        }
    }
}
