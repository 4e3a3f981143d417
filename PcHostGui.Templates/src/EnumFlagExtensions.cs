using System;
using System.Collections.Generic;

namespace PcHostGui.Templates
{
    public static class EnumFlagExtensions
    {
        /// <summary>
        /// The single-bit members of a flags enum that are set in the value, in ascending order,
        /// each once; an empty sequence for a value with no known bit set.
        /// </summary>
        public static IEnumerable<T> GetConstituentValues<T>(this T flags) where T : struct
        {
            ulong value = Convert.ToUInt64(flags);
            List<ulong> seen = new List<ulong>();
            foreach (T member in Enum.GetValues(typeof(T)))
            {
                ulong bit = Convert.ToUInt64(member);
                if (bit != 0 && (bit & (bit - 1)) == 0 && (value & bit) == bit && !seen.Contains(bit))
                {
                    seen.Add(bit);
                    yield return member;
                }
            }
        }
    }
}
