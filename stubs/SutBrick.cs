// Stand-in for JaldeMex.SutBrick and JaldeMex.SutContracts(.Model), the maker's usage tracking
// (product usage counters sent to the maker). Here the counters are kept in a local file,
// SutGlobals.FncStorageFolder/ProductCounters.txt, one line per product, version, group and profile:
//   productCode<TAB>version<TAB>group<TAB>profileId<TAB>count<TAB>sum of the values
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using JaldeMex.SutContracts.Model;

namespace JaldeMex.SutContracts
{
    public static class NpiConstants
    {
        /// <summary>
        ///     The profile id used when no country and culture combination is chosen.
        /// </summary>
        public const string NpiCountryCultureDefaultValue = "Default";
    }
}

namespace JaldeMex.SutContracts.Model
{
    /// <summary>
    ///     Selects the counters of one product version in one group.
    /// </summary>
    public sealed class GroupSelector
    {
        public GroupSelector(Guid productCode, string version, string group)
        {
            ProductCode = productCode;
            Version = version;
            Group = group;
        }

        public Guid ProductCode { get; }

        public string Version { get; }

        public string Group { get; }
    }
}

namespace JaldeMex.SutBrick
{
    public static class SutGlobals
    {
        /// <summary>
        ///     The storage folder of the usage tracking.
        /// </summary>
        public static readonly string FncStorageFolder = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "JaldeMex", "FNC");
    }

    public sealed class SutConnect
    {
        public const string CounterFileName = "ProductCounters.txt";

        static readonly object FileLock = new object();

        /// <summary>
        ///     Raises by one the counter of the product, version, group and profile, and adds value to its sum.
        /// </summary>
        public void IncreaseProductCounter(GroupSelector groupSelector, string profileId, double value)
        {
            var key = string.Join("\t", groupSelector.ProductCode.ToString("D"), groupSelector.Version, groupSelector.Group, profileId);
            var path = Path.Combine(SutGlobals.FncStorageFolder, CounterFileName);
            lock (FileLock)
            {
                Directory.CreateDirectory(SutGlobals.FncStorageFolder);
                var lines = new List<string>(File.Exists(path) ? File.ReadAllLines(path) : new string[0]);
                var index = lines.FindIndex(line => line.StartsWith(key + "\t", StringComparison.Ordinal));
                long count = 0;
                double sum = 0;
                if (index >= 0)
                {
                    var fields = lines[index].Substring(key.Length + 1).Split('\t');
                    count = long.Parse(fields[0], CultureInfo.InvariantCulture);
                    sum = double.Parse(fields[1], CultureInfo.InvariantCulture);
                }

                var line = key + "\t" + (count + 1).ToString(CultureInfo.InvariantCulture) + "\t" + (sum + value).ToString("R", CultureInfo.InvariantCulture);
                if (index >= 0)
                {
                    lines[index] = line;
                }
                else
                {
                    lines.Add(line);
                }
                File.WriteAllLines(path, lines);
            }
        }
    }
}
