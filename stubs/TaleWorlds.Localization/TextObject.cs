// Stand-in for the localization text: the raw text with its {VARIABLE} slots filled in.
using System.Collections.Generic;

namespace TaleWorlds.Localization
{
    public class TextObject
    {
        public static readonly TextObject Empty = new TextObject();

        private readonly string _value;

        public Dictionary<string, object> Attributes { get; private set; }

        public TextObject(string value = "", Dictionary<string, object> attributes = null)
        {
            _value = value ?? "";
            Attributes = attributes;
        }

        public TextObject SetTextVariable(string tag, int variable)
        {
            Attributes = Attributes ?? new Dictionary<string, object>();
            Attributes[tag] = variable;
            return this;
        }

        public override string ToString()
        {
            // A leading {=id} names the string in the translation tables; the text follows it.
            string text = _value.StartsWith("{=") && _value.IndexOf('}') > 0 ? _value.Substring(_value.IndexOf('}') + 1) : _value;
            if (Attributes != null)
            {
                foreach (KeyValuePair<string, object> attribute in Attributes)
                {
                    text = text.Replace("{" + attribute.Key + "}", attribute.Value?.ToString());
                }
            }
            return text;
        }
    }
}
