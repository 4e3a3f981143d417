/*
 * Models the reply to message 193, which carries a 32-bit flags value, then a 16-bit count, then
 * that many IGMP FIFO statistics entries, and describes its fields to the message framework. The
 * response object owns the flags and a bounded list. Pack writes the flags, a count taken from the
 * list, and then each entry in order. Unpack reads the same sequence back and refills the existing
 * list rather than replacing it. Property setters raise PropertyChanged only on a real change. The
 * descriptor classes expose Flags as the field shared with the request, the count as read-only,
 * and the list with the count as its length field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetIgmpFifoStatisticsResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetIgmpFifoStatisticsResponse>
    {
        /// <summary>
        /// Raw flag bits from the wire; no check is applied, so any 32-bit value read by Unpack is
        /// kept as cast.
        /// </summary>
        private IgmpStatsFlags flags;
        /// <summary>
        /// Created in the constructor and replaced only through the FifoStats setter, which rejects
        /// null.
        /// </summary>
        private BoundedList<IgmpFifoStats> fifoStats;

        public GetIgmpFifoStatisticsResponse()
        {
            flags = IgmpStatsFlags.None;
            fifoStats = new BoundedList<IgmpFifoStats>();
        }

        public IgmpStatsFlags Flags
        {
            get { return flags; }
            set
            {
                if (value == Flags)
                    return;
                flags = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Flags"));
            }
        }

        /// <summary>
        /// Derived from the list on each read rather than stored, so the count Pack writes comes
        /// from the same list it then iterates.
        /// </summary>
        public UInt16 FifoStatsCount
        {
            get { return (UInt16)FifoStats.Count; }
        }

        public BoundedList<IgmpFifoStats> FifoStats
        {
            get { return fifoStats; }
            set
            {
                // Assigning the same instance does nothing and raises no event. A new list must
                // have the same MinimumEntries and MaximumEntries as the current one, so the
                // bounds set by the constructor carry over to every replacement.
                if (ReferenceEquals(value, FifoStats))
                    return;
                if (ReferenceEquals(value, null))
                    throw new ArgumentNullException();
                if (value.MinimumEntries != fifoStats.MinimumEntries || value.MaximumEntries != fifoStats.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                fifoStats = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FifoStats"));
            }
        }
        
        /// <summary>
        /// Explicit implementation keeps the ID off the public surface; 193 is the same number the
        /// descriptor registers for this message pair.
        /// </summary>
        UInt16 IMessagePart.MessageID
        { get { return 193; } }

        /// <summary>
        /// Value comparison: the flags must match and the lists are compared with EntriesEqual; a
        /// null argument gives false.
        /// </summary>
        public bool Equals(GetIgmpFifoStatisticsResponse other)
        {
            if (ReferenceEquals(other, null))
                return false;
            
            return Flags.Equals(other.Flags)
                && FifoStats.EntriesEqual(other.FifoStats);
        }

        /// <summary>
        /// Layout written: 4-byte flags, 2-byte count, then each entry's own packing in list order.
        /// The count comes before the entries so Unpack knows how many to read.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {            
            writer.Write((UInt32)Flags);
            writer.Write(FifoStatsCount);
            for (int i = 0; i < FifoStats.Count; ++i)
                FifoStats[i].Pack(writer);            
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Setting through the property raises PropertyChanged when the value differs. Any
                // read failure, such as the end of the stream, is reported as a
                // MessageUnpackException naming the field.
                Flags = (IgmpStatsFlags)reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Flags");
            }
            
            UInt16 temp_FifoStatsCount = 0;
            try
            {
                temp_FifoStatsCount = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FifoStatsCount");
            }

            try
            {
                // The existing list instance is cleared and refilled, so subscribers and bounds
                // stay attached to the same object. If an entry fails partway, the list keeps the
                // entries already added.
                FifoStats.Clear();
                // Loops until the list reaches the count read above; a count of zero leaves the
                // list empty.
                while (FifoStats.Count < temp_FifoStatsCount)
                {
                    IgmpFifoStats fifoStats = new IgmpFifoStats();
                    fifoStats.Unpack(reader);
                    FifoStats.Add(fifoStats);
                }
            }
            catch (MessageUnpackException e)
            {
                // Prefixes the nested entry's failure path with this field's name, so the caller
                // sees where inside FifoStats decoding stopped.
                throw new MessageUnpackException("FifoStats", e.FailurePath);
            }            
        }

        /// <summary>
        /// Counts 4 bytes for the flags, 2 for the count and 32 per entry, in Pack order; with
        /// three entries that is 4 + 2 + 96 = 102.
        /// </summary>
        public virtual int GetByteLength()
        {
            int L = 0;
            L += 4;
            L += 2;
            L += (32 * FifoStats.Count);
            return L;
        }

        /// <summary>
        /// Builds a new response and assigns through the setters, so the cloned list must carry the
        /// same entry bounds as a freshly constructed one, or the FifoStats setter throws.
        /// </summary>
        public GetIgmpFifoStatisticsResponse Clone()
        {
            GetIgmpFifoStatisticsResponse other = new GetIgmpFifoStatisticsResponse();
            other.Flags = Flags;
            other.FifoStats = FifoStats.Clone();
            return other;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// Registers message 193 with its request and response types, names and category. Both
    /// converter lists are empty, so no conversion to another message is offered.
    /// </summary>
    internal class GetIgmpFifoStatisticsDescriptor : MessageDescriptor
    {
        public GetIgmpFifoStatisticsDescriptor()
            : base(typeof(GetIgmpFifoStatisticsRequest), typeof(GetIgmpFifoStatisticsResponse), 193, "GetIgmpFifoStatistics", "Get IGMP FIFO Statistics", "IGMP FIFO stats", Categories.Igmp)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] { }; }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }
        
        /// <summary>
        /// Each call returns fresh descriptor instances. Flags is the only ID and request field,
        /// while the response adds the count and the list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetIgmpFifoStatistics_IDField_FlagsFieldDescriptor(),
                new GetIgmpFifoStatistics_Response_FifoStatsCountFieldDescriptor(),
                new GetIgmpFifoStatistics_Response_FifoStatsFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetIgmpFifoStatistics_IDField_FlagsFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetIgmpFifoStatistics_IDField_FlagsFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetIgmpFifoStatistics_IDField_FlagsFieldDescriptor(),
                new GetIgmpFifoStatistics_Response_FifoStatsCountFieldDescriptor(),
                new GetIgmpFifoStatistics_Response_FifoStatsFieldDescriptor(),
            };
        }
    }
    
    internal class GetIgmpFifoStatistics_IDField_FlagsFieldDescriptor : FieldDescriptor<IgmpStatsFlags, GetIgmpFifoStatisticsRequest, GetIgmpFifoStatisticsResponse>
    {
        public GetIgmpFifoStatistics_IDField_FlagsFieldDescriptor()
            : base("Flags", "Flags", "Reset or not") { }

        public override IgmpStatsFlags GetValue(GetIgmpFifoStatisticsRequest parent)
        { return parent.Flags; }

        public override void SetValue(GetIgmpFifoStatisticsRequest parent, IgmpStatsFlags value)
        { parent.Flags = value; }

        public override IgmpStatsFlags GetValue(GetIgmpFifoStatisticsResponse parent)
        { return parent.Flags; }

        public override void SetValue(GetIgmpFifoStatisticsResponse parent, IgmpStatsFlags value)
        { parent.Flags = value; }
    }
    
    internal class GetIgmpFifoStatistics_Response_FifoStatsCountFieldDescriptor : FieldDescriptor<UInt16, GetIgmpFifoStatisticsResponse>
    {
        public GetIgmpFifoStatistics_Response_FifoStatsCountFieldDescriptor()
            : base("FifoStatsCount", "Fifo Stats Count", "Number of elements in Fifo Stats") { }

        /// <summary>
        /// The count is derived from the list, so the framework is told it cannot be written
        /// directly.
        /// </summary>
        public override Boolean CanSetValue
        { get { return false; } }

        public override UInt16 GetValue(GetIgmpFifoStatisticsResponse parent)
        { return parent.FifoStatsCount; }
    }
        internal class GetIgmpFifoStatistics_Response_FifoStatsFieldDescriptor : FieldDescriptor<BoundedList<IgmpFifoStats>, GetIgmpFifoStatisticsResponse>
    {
        public GetIgmpFifoStatistics_Response_FifoStatsFieldDescriptor()
            : base("FifoStats", "Fifo Stats", "FIFO statistics") { }

        /// <summary>
        /// Ties the list to the count descriptor as its length field; the other list settings are
        /// passed as null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        { return new ListFieldInfo<IgmpFifoStats>(null, null, new GetIgmpFifoStatistics_Response_FifoStatsCountFieldDescriptor(), null); }

        public override BoundedList<IgmpFifoStats> GetValue(GetIgmpFifoStatisticsResponse parent)
        { return parent.FifoStats; }

        public override void SetValue(GetIgmpFifoStatisticsResponse parent, BoundedList<IgmpFifoStats> value)
        { parent.FifoStats = value; }
    }
}
