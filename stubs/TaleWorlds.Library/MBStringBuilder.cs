// Stand-in for the engine library's pooled string builder.
using System.Text;

namespace TaleWorlds.Library
{
    public struct MBStringBuilder
    {
        private StringBuilder _builder;

        public void Initialize(int capacity = 16, string callerMemberName = "")
        {
            _builder = new StringBuilder(capacity);
        }

        public MBStringBuilder AppendLine()
        {
            _builder.AppendLine();
            return this;
        }

        public MBStringBuilder AppendLine(string value)
        {
            _builder.AppendLine(value);
            return this;
        }

        /// <summary>
        /// The text built; the builder goes back to the pool and is not used again.
        /// </summary>
        public string ToStringAndRelease()
        {
            string text = _builder.ToString();
            _builder = null;
            return text;
        }
    }
}
