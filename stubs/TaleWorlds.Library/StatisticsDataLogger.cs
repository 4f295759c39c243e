// Stand-in for the engine library's statistics log: identifiers in a tree, each counting the
// amounts added to it with their log lines; Save writes a tree's counts under a header to
// StatisticsLog/<root>.txt in the game folder.
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace TaleWorlds.Library
{
    public class StatisticsDataIdentifier
    {
        public string Description { get; private set; }

        public bool IsFiltered { get; set; }

        internal List<StatisticsDataIdentifier> Children { get; } = new List<StatisticsDataIdentifier>();

        internal int Count { get; set; }

        internal List<string> Logs { get; } = new List<string>();

        public StatisticsDataIdentifier(string description)
        {
            Description = description;
        }
    }

    public static class StatisticsDataLogger
    {
        public static void RegisterDataIdentifier(StatisticsDataIdentifier identifier, StatisticsDataIdentifier parent)
        {
            parent?.Children.Add(identifier);
        }

        public static void AddStat(StatisticsDataIdentifier identifier, int amount, string customLog)
        {
            identifier.Count += amount;
            if (customLog != null)
            {
                identifier.Logs.Add(customLog);
            }
        }

        public static void ClearLogs(StatisticsDataIdentifier identifier)
        {
            identifier.Count = 0;
            identifier.Logs.Clear();
            foreach (StatisticsDataIdentifier child in identifier.Children)
            {
                ClearLogs(child);
            }
        }

        /// <summary>
        /// Each identifier's line shows its own count plus its children's.
        /// </summary>
        public static void Save(StatisticsDataIdentifier identifier, string header)
        {
            StringBuilder builder = new StringBuilder(header).AppendLine();
            Write(builder, identifier, 0);
            Directory.CreateDirectory(BasePath.Name + "StatisticsLog");
            File.WriteAllText(BasePath.Name + "StatisticsLog/" + identifier.Description + ".txt", builder.ToString());
        }

        private static int Write(StringBuilder builder, StatisticsDataIdentifier identifier, int depth)
        {
            int total = identifier.Count;
            StringBuilder children = new StringBuilder();
            foreach (StatisticsDataIdentifier child in identifier.Children)
            {
                total += Write(children, child, depth + 1);
            }
            builder.Append(new string(' ', depth * 2)).Append(identifier.Description).Append(": ").Append(total).AppendLine();
            foreach (string log in identifier.Logs)
            {
                builder.Append(new string(' ', depth * 2 + 2)).AppendLine(log);
            }
            builder.Append(children);
            return total;
        }
    }
}
