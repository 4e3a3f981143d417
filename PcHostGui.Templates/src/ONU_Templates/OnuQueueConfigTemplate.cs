/*
 * Edits an ONU's upstream queue sizes per link, its downstream queue sizes per port and its
 * flooding queue sizes, and exposes them to shared queue panels through IOnuQueueInfo. Links and
 * Ports are held as the private EntryList, so panels can see them as IQueueSetList and create new
 * entries through CreateQueueSet. Applying can recalculate the flooding queue, sends every list in
 * one request and asks the batch to reset the device afterwards. Reverting replaces the lists with
 * the device's report. Limits and buffer sizes come from the ONU's Info, and nullable values read
 * with .Value throw when absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixnedex.Host.Messages.Tip;
using Utilities;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates
{
    using Queues = SharedControls.Panels.IQueueSetList;

    [OnuSettings("Queue Config", Ixnedex.Utils.Internal.OltProductIDs.All, Ixnedex.Utils.Internal.OnuProductIDs.All)]
    public class OnuQueueConfigTemplate : OnuSettingsTemplate, SharedControls.Panels.IOnuQueueInfo
    {
        public List<Entry> Links
        {
            get { return links; }
            // The setter wraps the assigned list in a new EntryList, so the backing field always
            // has the type the interface view needs.
            set { links = new EntryList(value); }
        }
        public List<Entry> Ports
        {
            get { return ports; }
            set { ports = new EntryList(value); }
        }

        /// <summary>
        /// These return the same lists as Links and Ports, so edits made through a panel appear in
        /// the public properties.
        /// </summary>
        [ExtensibleField(default(ExtensibleFieldBehaviors))]
        Queues SharedControls.Panels.IOnuQueueInfo.Links { get { return links; } }
        [ExtensibleField(default(ExtensibleFieldBehaviors))]
        Queues SharedControls.Panels.IOnuQueueInfo.Ports { get { return ports; } }

        public List<byte> FloodingQueueSizes { get; set; }

        public bool AutoCalcFloodingQueue { get; set; }

        private EntryList links = new EntryList();
        private EntryList ports = new EntryList();

        public OnuQueueConfigTemplate()
        {
            FloodingQueueSizes = new List<byte>();
            // On by default, so apply and revert both recompute FloodingQueueSizes from the
            // downstream buffer.
            AutoCalcFloodingQueue = true;
        }

        /// <summary>
        /// C_VLAN labels always count as present. Other labels count only when their number indexes
        /// a port entry with at least one queue. For example, number 2 with three entries gives
        /// false if entry 2 is empty.
        /// </summary>
        public bool IsPortPresent(PortLabel port)
        {
            if (port.Type == Ixnedex.Utils.Internal.PortType.C_VLAN)
                return true;

            return (port.Number < Ports.Count) && (Ports[(int)port.Number].Sizes.Count > 0);
        }

        public override BatchOptions GetBatchOptions()
        {
            return BatchOptions.ResetDeviceAfterApply;
        }

        protected override bool ApplySingleInner()
        {
            // The flooding queue is worked out before the message is built, so it reflects the
            // current port sizes.
            if (AutoCalcFloodingQueue)
                CalcFloodingQueue();

            var msg = new SetOnuQueueConfigurationRequest();

            msg.OnuMac = Onu.Mac;

            // Link and port entries become groups in list order, one group each.
            foreach (var item in Links)
            {
                var group = new Ixnedex.Host.Messages.Tip.Structures.OnuQueueConfigGroup();
                group.QueueSizes.AddRange(item.Sizes);
                msg.UpLinks.Add(group);
            }

            foreach (var item in Ports)
            {
                var group = new Ixnedex.Host.Messages.Tip.Structures.OnuQueueConfigGroup();
                group.QueueSizes.AddRange(item.Sizes);
                msg.DnPorts.Add(group);
            }

            msg.FloodingQueueSizes.AddRange(FloodingQueueSizes);

            return msg.TrySend(Comm.Comm).IsSuccess;
        }
        protected override bool RevertSingleInner()
        {
            // After a successful read, this computed value is replaced below by the device's
            // flooding sizes. After a failed read it is kept.
            if (AutoCalcFloodingQueue)
                CalcFloodingQueue();

            var msg = new GetOnuQueueConfigurationRequest(Onu.Mac);
            var result = msg.TrySend(Comm.Comm);
            if (!result.IsSuccess)
                return false;

            // The lists are cleared only after a successful read, so a failed revert leaves them
            // intact.
            Links.Clear();
            foreach (var item in result.Response.UpLinks)
            {
                Links.Add(new Entry(item.QueueSizes));
            }

            Ports.Clear();
            foreach (var item in result.Response.DnPorts)
            {
                Ports.Add(new Entry(item.QueueSizes));
            }

            FloodingQueueSizes = new List<byte>(result.Response.FloodingQueueSizes);
            return true;
        }

        private class EntryList : SubclassListImplementation<Entry, SharedControls.Panels.IQueueSet>, SharedControls.Panels.IQueueSetList
        {
            public EntryList()
            { }
            public EntryList(IEnumerable<Entry> entries)
                : base(entries)
            { }

            /// <summary>
            /// Lets a panel add a queue set without knowing the Entry type.
            /// </summary>
            public SharedControls.Panels.IQueueSet CreateQueueSet(IList<byte> list)
            {
                return new Entry(list);
            }
        }
        /// <summary>
        /// Holds one link's or port's queue sizes. The constructor copies the sizes into a new
        /// list, so later changes to the source do not reach it.
        /// </summary>
        public class Entry : ExtensibleObject, SharedControls.Panels.IQueueSet
        {
            public Entry() : this(new List<byte>()) { }
            public Entry(IEnumerable<byte> sizes)
            {
                Sizes = new List<byte>(sizes);
            }

            public List<byte> Sizes { get; set; }

            [ExtensibleField(default(ExtensibleFieldBehaviors))]
            IList<byte> SharedControls.Panels.IQueueSet.Sizes
            {
                get { return Sizes; }
            }
        }

        /// <summary>
        /// Returns without changes when either the downstream buffer size or the increment is
        /// unknown. Otherwise it starts from the buffer measured in increments, subtracts every
        /// port queue size, clamps to 0..255 and stores the result as the only flooding entry.
        /// Example: buffer 1000 and increment 4 give 250, and ports with sizes 100 and 60 leave 90.
        /// </summary>
        public void CalcFloodingQueue()
        {
            int free;
            if (Onu.Info.Info.DnBufferSize == null || Onu.Info.Info.DnQueueIncrement == null)
            {
                return;
            }

            free = Onu.Info.Info.DnBufferSize.Value / Onu.Info.Info.DnQueueIncrement.Value;
            foreach (var entry in Ports)
            {
                foreach (var size in entry.Sizes)
                    free -= size;
            }

            // The clamp keeps the value within a byte.
            if (free < 0)
                free = 0;
            if (free > 255)
                free = 255;

            FloodingQueueSizes.Clear();
            FloodingQueueSizes.Add((byte)free);
        }

        [ExtensibleField(default(ExtensibleFieldBehaviors))]
        public ushort ProductId { get { return Onu.Info.Info.ProductCode; } set { Onu.Info.Info.ProductCode = value; } }
        [ExtensibleField(default(ExtensibleFieldBehaviors))]
        public uint NumPorts { get { return Onu.Info.Info.NumHardUserPorts; } set { throw new NotSupportedException(); } }

        [ExtensibleField(default(ExtensibleFieldBehaviors))]
        public uint MaxLinks { get { return Onu.Info.Info.MaxLinks.Value; } }

        [ExtensibleField(default(ExtensibleFieldBehaviors))]
        public uint MaxUpQueues { get { return Onu.Info.Info.NumUpQueues.Value; } }
        [ExtensibleField(default(ExtensibleFieldBehaviors))]
        public uint MaxUpQueuesPerLink { get { return Onu.Info.Info.NumUpQueuesPerLink.Value; } }
        [ExtensibleField(default(ExtensibleFieldBehaviors))]
        public uint MaxDownQueues { get { return Onu.Info.Info.NumDnQueues.Value; } }
        [ExtensibleField(default(ExtensibleFieldBehaviors))]
        public uint MaxDownQueuesPerPort { get { return Onu.Info.Info.NumDnQueuesPerPort.Value; } }
        /// <summary>
        /// Queue sizes are bytes, so 255 is the largest.
        /// </summary>
        [ExtensibleField(default(ExtensibleFieldBehaviors))]
        public uint MaxUpQueueSize { get { return 255; } }
        [ExtensibleField(default(ExtensibleFieldBehaviors))]
        public uint MaxDownQueueSize { get { return 255; } }
        [ExtensibleField(default(ExtensibleFieldBehaviors))]
        public uint UpIncrement { get { return Onu.Info.Info.UpQueueIncrement.Value; } }
        [ExtensibleField(default(ExtensibleFieldBehaviors))]
        public uint DownIncrement { get { return Onu.Info.Info.DnQueueIncrement.Value; } }

        /// <summary>
        /// Sums each size times UpQueueIncrement. For example, sizes 10 and 5 with increment 8 give
        /// 120. If the increment is unknown the product is null and the cast throws.
        /// </summary>
        public uint GetUpstreamBufferUsed()
        {
            uint used = 0;
            foreach (var entry in Links)
            {
                foreach (var size in entry.Sizes)
                    used += (uint)((int)size * Onu.Info.Info.UpQueueIncrement);
            }
            return used;
        }
        public uint GetDownstreamBufferUsed()
        {
            uint used = 0;
            foreach (var entry in Ports)
            {
                foreach (var size in entry.Sizes)
                    used += (uint)((int)size * Onu.Info.Info.DnQueueIncrement);
            }
            return used;
        }
        public uint GetDownstreamBufferUsed(int port) { throw new NotSupportedException(); }
        /// <summary>
        /// Subtracts in uint, then casts to int. In the default unchecked context, a buffer of 100
        /// with 120 used wraps and comes out as -20. A null buffer size makes .Value throw.
        /// </summary>
        public int GetMaxRemainingUpstreamBuffer()
        {
            uint? used = GetUpstreamBufferUsed();
            uint? ret = Onu.Info.Info.UpBufferSize - used;
            return (int)ret.Value;
        }
        public int GetMaxRemainingDownstreamBuffer()
        {
            uint? used = GetDownstreamBufferUsed();
            uint? ret = Onu.Info.Info.DnBufferSize - used;
            return (int)ret.Value;
        }
        public int GetMaxRemainingDownstreamBuffer(int port) { throw new NotSupportedException(); }

        /// <summary>
        /// Counts queues across all links, not their sizes.
        /// </summary>
        public uint GetUpQueuesUsed()
        {
            uint used = 0;
            foreach (var entry in Links)
            {
                used += (uint)entry.Sizes.Count;
            }
            return used;
        }
        public uint GetDownQueuesUsed()
        {
            uint used = 0;
            foreach (var entry in Ports)
            {
                used += (uint)entry.Sizes.Count;
            }
            return used;
        }
        /// <summary>
        /// An over-used total also comes out negative after the cast.
        /// </summary>
        public int GetUpQueuesAvailable() { return (int)(MaxUpQueues - GetUpQueuesUsed()); }
        public int GetDownQueuesAvailable() { return (int)(MaxDownQueues - GetDownQueuesUsed()); }

        public uint GetUpQueuesUsed(int link)
        {
            // Any out-of-range index, including a negative one, falls back to the total across all
            // links.
            if (link < 0 || link >= Links.Count) return GetUpQueuesUsed();
            return (uint)Links[link].Sizes.Count;
        }
        public uint GetDownQueuesUsed(int port)
        {
            if (port < 0 || port >= Ports.Count) return GetDownQueuesUsed();
            return (uint)Ports[port].Sizes.Count;
        }
        public int GetUpQueuesAvailable(int link)
        {
            // An invalid link gets ONU-wide availability instead of the per-link limit.
            if (link < 0 || link >= Links.Count) return GetUpQueuesAvailable();
            return (int)(MaxUpQueuesPerLink - GetUpQueuesUsed(link));
        }
        public int GetDownQueuesAvailable(int port)
        {
            if (port < 0 || port >= Ports.Count) return GetDownQueuesAvailable();
            return (int)(MaxDownQueuesPerPort - GetDownQueuesUsed(port));
        }

        /// <summary>
        /// These throw when Info lacks the buffer size.
        /// </summary>
        public uint MaxUpBufferSize { get { return Onu.Info.Info.UpBufferSize.Value; } }
        public uint MaxDownBufferSize { get { return Onu.Info.Info.DnBufferSize.Value; } }
    }
}
