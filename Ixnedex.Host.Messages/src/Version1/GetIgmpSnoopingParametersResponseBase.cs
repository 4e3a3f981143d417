/*
 * Holds the IGMP snooping settings of one ONU and converts them to and from a byte stream. The
 * layout is the six-byte ONU address, a robustness count byte, a last-member query count byte, a
 * one-byte entry count, that many port configuration entries, then an optional two-byte forward
 * mode and an optional one-byte snoop mode. HasFwdMode and HasSnoopMode decide whether Pack writes
 * the two trailing fields and whether GetByteLength counts them. Unpack sets those flags from how
 * many bytes remain in the stream. Pack and Unpack must keep the same field order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetIgmpSnoopingParametersResponseBase : PackableNotifyBase, IEquatable<GetIgmpSnoopingParametersResponseBase>
    {
        private MacAddress onu;
        private byte robustnessCount;
        private byte lastMemberQueryCount;
        private BoundedList<OnuIgmpSnoopingPortCfg> portCfg;
        private OnuIgmpFwdWays fwdMode;
        private OnuIgmpSnoopingOpt snoopMode;
        /// <summary>
        /// Both presence flags start true, so an object built in code packs both trailing fields;
        /// Unpack overwrites them, and their setters raise no PropertyChanged.
        /// </summary>
        private bool hasFwdMode=true;
        private bool hasSnoopMode=true;
        public GetIgmpSnoopingParametersResponseBase()
        {
            onu = new MacAddress();
            robustnessCount = 0;
            lastMemberQueryCount = 0;
            // The list bounds fixed here are the ones any list later assigned through PortCfg must
            // match.
            portCfg = new BoundedList<OnuIgmpSnoopingPortCfg>(-1,8);
            fwdMode = OnuIgmpFwdWays.None;
            snoopMode = OnuIgmpSnoopingOpt.None;
        }
        public GetIgmpSnoopingParametersResponseBase(
            MacAddress onu,
            byte robustnessCount,
            byte lastMemberQueryCount,
            IEnumerable<OnuIgmpSnoopingPortCfg> portCfg,
            OnuIgmpFwdWays fwdMode,
            OnuIgmpSnoopingOpt snoopMode
            ) : this()
        {
           Onu = onu;
           RobustnessCount = robustnessCount;
           LastMemberQueryCount = lastMemberQueryCount;
           // Entries are appended to the list made by the default constructor rather than
           // replacing it, so the bounds set there stay in force.
           PortCfg.AddRange(portCfg);
           FwdMode = fwdMode;
           SnoopMode = snoopMode;
        }
        public MacAddress Onu { 
            get
            {
                return onu;
            }
            set
            {
                if (onu != value)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    onu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(@"Onu"));
                }
            }
        }
        public byte RobustnessCount { 
            get
            {
                return robustnessCount;
            }
            set
            {
                if (robustnessCount != value)
                {
                    robustnessCount = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(@"RobustnessCount"));
                }
            }
        }
        public byte LastMemberQueryCount { 
            get
            {
                return lastMemberQueryCount;
            }
            set
            {
                if (lastMemberQueryCount != value)
                {
                    lastMemberQueryCount = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(@"LastMemberQueryCount"));
                }
            }
        }
        /// <summary>
        /// Not stored: derived from the list and written by Pack as the one-byte count before the
        /// entries.
        /// </summary>
        public byte PortCfgCount { get { return (byte)PortCfg.Count; } }
        public BoundedList<OnuIgmpSnoopingPortCfg> PortCfg { 
            get
            {
                return portCfg;
            }
            set
            {
                if (portCfg != value)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException();
                    }
                    // Swapping in a list with different bounds is refused, keeping the entry
                    // limits chosen in the constructor.
                    if (value.MinimumEntries != portCfg.MinimumEntries ||
                            value.MaximumEntries != portCfg.MaximumEntries)
                    {
                        throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                    }
                    portCfg = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(@"PortCfg"));
                }
            }
        }
        public OnuIgmpFwdWays FwdMode { 
            get
            {
                return fwdMode;
            }
            set
            {
                if (fwdMode != value)
                {
                    fwdMode = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(@"FwdMode"));
                }
            }
        }
        /// <summary>
        /// Equals compares this flag too, so two objects with the same FwdMode differ if only one
        /// of them carries the field.
        /// </summary>
        public Boolean HasFwdMode
        {
            get { return hasFwdMode; }
            set { hasFwdMode = value; }
        }
        public OnuIgmpSnoopingOpt SnoopMode { 
            get
            {
                return snoopMode;
            }
            set
            {
                if (snoopMode != value)
                {
                    snoopMode = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(@"SnoopMode"));
                }
            }
        }
        public Boolean HasSnoopMode
        {
            get { return hasSnoopMode; }
            set { hasSnoopMode = value; }
        }
        public bool Equals(GetIgmpSnoopingParametersResponseBase other)
        {
            if (other == null)
            {
                return false;
            }
            // Port entries are compared item by item through EntriesEqual rather than by list
            // reference, and both presence flags take part.
            return Onu.Equals(other.Onu) &&
                   RobustnessCount.Equals(other.RobustnessCount) &&
                   LastMemberQueryCount.Equals(other.LastMemberQueryCount) &&
                   PortCfg.EntriesEqual(other.PortCfg) &&
                   FwdMode.Equals(other.FwdMode) &&
                   HasFwdMode.Equals(other.HasFwdMode) &&
                   SnoopMode.Equals(other.SnoopMode) &&
                   HasSnoopMode.Equals(other.HasSnoopMode);
        }
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
            writer.Write(RobustnessCount);
            writer.Write(LastMemberQueryCount);
            // The count byte must come before the entries, since Unpack reads it first to know how
            // many entries follow.
            writer.Write(PortCfgCount);
            for (int ix = 0;ix < PortCfg.Count;ix++)
            {
                PortCfg[ix].Pack(writer);
            }
            if (HasFwdMode)
            {
                // BinaryWriter writes the UInt16 cast little-endian, taking two bytes.
                writer.Write((UInt16)FwdMode);
            }
            if (HasSnoopMode)
            {
                writer.Write((Byte)SnoopMode);
            }
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try{Onu.Unpack(reader);}
                catch(Exception)
                {
                    throw new MessageUnpackException(@"Onu");
                }
            try{RobustnessCount = reader.ReadByte();}
                catch(Exception)
                {
                    throw new MessageUnpackException(@"RobustnessCount");
                }
            try{LastMemberQueryCount = reader.ReadByte();}
                catch(Exception)
                {
                    throw new MessageUnpackException(@"LastMemberQueryCount");
                }
            // The count is kept in a local instead of a property because PortCfgCount is derived
            // from the list and has no setter.
            Byte portCfgCount = 0;
            try{portCfgCount = reader.ReadByte();}
                catch(Exception)
                {
                    throw new MessageUnpackException(@"PortCfgCount");
                }
            try
            {
                // The list is cleared first so unpacking into a reused object does not keep old
                // entries. A failing entry's MessageUnpackException is rethrown under PortCfg with
                // its FailurePath kept; other exception types pass out unwrapped.
                PortCfg.Clear();
                while (PortCfg.Count < portCfgCount)
                {
                    var item = new OnuIgmpSnoopingPortCfg();
                    item.Unpack(reader);
                    PortCfg.Add(item);
                }
            }
            catch (MessageUnpackException exception)
            {
                throw new MessageUnpackException(@"PortCfg", exception.FailurePath);
            }
            try
            {
                // Presence is judged by the bytes left in the whole stream, so the payload must
                // end the stream, and BaseStream must support Length and Position. For example, if
                // 13 bytes have been read from a 16-byte stream, 3 remain and both fields are
                // read. From a 14-byte stream 1 remains, so FwdMode is skipped and keeps its prior
                // value, while that byte is read as SnoopMode.
                hasFwdMode = (reader.BaseStream.Length - reader.BaseStream.Position >= 2);
                if (HasFwdMode)
                {
                    FwdMode = (OnuIgmpFwdWays)reader.ReadUInt16();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException(@"FwdMode");
            }            try
            {
                // Measured after the forward mode read, so with exactly 2 bytes left FwdMode takes
                // both and HasSnoopMode becomes false.
                hasSnoopMode = (reader.BaseStream.Length - reader.BaseStream.Position >= 1);
                if (HasSnoopMode)
                {
                    SnoopMode = (OnuIgmpSnoopingOpt)reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException(@"SnoopMode");
            }
        }
        public virtual int GetByteLength()
        {
            var length = 0;
            length += 6;
            length += 1;
            length += 1;
            length += 1;
            // Counts each port entry as two bytes. Example with three entries and both optional
            // fields: 6+1+1+1+6+2+1 = 18.
            length += 2 * PortCfg.Count;
            if (HasFwdMode)
            {
                length += 2;
            }
            if (HasSnoopMode)
            {
                length += 1;
            }
            return length;
        }
    }
}
