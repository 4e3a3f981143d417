// STAND-IN, not part of the product: the statistics counters and optical levels the OLT
// stand-in (Program.cs) answers GetStatistics with.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace OltStandIn
{
    /// <summary>
    /// The statistics the OLT keeps per entity (EPON port, ONU, link, or any other label a
    /// GetStatistics names): each counter is the number of requests the stand-in has handled for
    /// the entity since the counter was last reset; an optical level (an element named "Laser...")
    /// comes from the Optics lines of OltStandIn.ini (a link takes its ONU's).
    /// </summary>
    internal class Statistics
    {
        private readonly OltDevice device;
        /// <summary>Requests handled per entity key.</summary>
        private readonly Dictionary<string, ulong> handled = new Dictionary<string, ulong>();
        /// <summary>"key Group.Element" -> the count at its last reset.</summary>
        private readonly Dictionary<string, ulong> resetAt = new Dictionary<string, ulong>();

        public Statistics(OltDevice device)
        {
            this.device = device;
        }

        /// <summary>
        /// Counts a request for every entity its MAC, port and label fields name.
        /// </summary>
        public void Count(IMessageRequest request)
        {
            IEnumerable<string> keys = request.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.GetIndexParameters().Length == 0)
                .SelectMany(p => Keys(p.GetValue(request, null))).Distinct();
            foreach (string key in keys)
                handled[key] = Handled(key) + 1;
        }

        /// <summary>
        /// Each statistic the request names (element 0xFF: every element of its group), with the
        /// entity's value; NoZeroes leaves out zeroes, Reset restarts the counter after the read.
        /// </summary>
        public void Answer(GetStatisticsRequest request, GetStatisticsResponse response)
        {
            List<string> keys = Keys(request.Target).ToList();
            if (keys.Count == 0)
                return;
            foreach (StatId id in request.RequestStatIDs)
            {
                foreach (StatElemBase element in Elements(id.Val))
                {
                    string name = element.Group + "." + ElementName(element);
                    string counter = keys[0] + " " + name;
                    ulong value;
                    if (name.Contains(".Laser"))
                        value = keys.Select(k => Level(k, name)).FirstOrDefault(v => v != null) ?? 0;
                    else
                        value = Handled(keys[0]) - (resetAt.TryGetValue(counter, out ulong at) ? at : 0);
                    if ((id.Flags & StatFlags.Reset) != 0)
                        resetAt[counter] = Handled(keys[0]);
                    if (value != 0 || (id.Flags & StatFlags.NoZeroes) == 0)
                        response.ResultStats.Add(new StatisticValue(new StatId(element, id.Flags), value));
                }
            }
        }

        private ulong Handled(string key)
        {
            return handled.TryGetValue(key, out ulong count) ? count : 0;
        }

        private ulong? Level(string key, string name)
        {
            if (device.Optics.TryGetValue(key, out Dictionary<string, ulong> levels) && levels.TryGetValue(name, out ulong level))
                return level;
            return null;
        }

        /// <summary>
        /// The entity keys a field names, its own first: a link (MAC) also counts for its ONU and
        /// EPON port, an ONU (MAC or port label) for its EPON port, an OLT port label is "port N";
        /// another tagged label is its own key (its bytes).
        /// </summary>
        private IEnumerable<string> Keys(object value)
        {
            var tagged = value as TaggedLabelBase;
            if (tagged != null)
                value = tagged.GetType().GetProperty("Label")?.GetValue(tagged, null);
            PortLabel port = value as PortLabel;
            MacAddress mac = port != null ? port.MacAddress : value as MacAddress;
            if (mac != null && mac == device.Mac && port != null)
                return new[] { "port " + port.PortNumber };
            OltDevice.Link link = mac == null ? null : device.Links.FirstOrDefault(l => l.Mac == mac);
            if (link != null)
                return new[] { link.Mac.ToString(), link.Onu.Mac.ToString(), "port " + link.Onu.EponPort };
            OltDevice.Onu onu = mac == null ? null : device.Onus.FirstOrDefault(o => o.Mac == mac);
            if (onu != null)
                return new[] { onu.Mac.ToString(), "port " + onu.EponPort };
            if (tagged != null && !(value is MacAddress) && !(value is PortLabel))
                return new[] { tagged.GetType().Name + " " + BitConverter.ToString(tagged.Pack()) };
            return new string[0];
        }

        /// <summary>
        /// The element asked for, or each element of its group where it asks for all (0xFF).
        /// </summary>
        private static IEnumerable<StatElemBase> Elements(StatElemBase asked)
        {
            Type type = asked.GetType().GetProperty("Element")?.PropertyType;
            if (asked.GetIdAsByte() != 0xFF || type == null || !type.IsEnum)
                return new[] { asked };
            return Enum.GetValues(type).Cast<object>().Select(Convert.ToByte).Where(b => b != 0 && b != 0xFF).Distinct()
                .Select(b =>
                {
                    var element = (StatElemBase)asked.Clone();
                    element.SetStatId(b);
                    return element;
                }).ToList();
        }

        private static string ElementName(StatElemBase element)
        {
            PropertyInfo property = element.GetType().GetProperty("Element");
            return property != null ? property.GetValue(element, null).ToString() : element.GetIdAsByte().ToString();
        }
    }
}
