/*
 * Holds the twenty values of the Get IGMP Parameters response and turns them into a fixed 46-byte
 * binary layout and back. It also describes the message so generic code can handle it.
 * GetIgmpParametersResponseBase owns the fields and raises PropertyChanged only on real changes.
 * Its Pack, Unpack and GetByteLength must all walk the fields in the same order and sizes.
 * GetIgmpParametersResponse adds message ID 0x006A, typed cloning and conversion into a
 * SetIgmpParametersRequest. GetIgmpParametersDescriptor ties the request and response types to
 * that ID, offers converters to the matching set messages under ID 0x006B, and lists per-field
 * descriptors that read and write values through the base class properties.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.IO;

    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.OltCommunication;
    using Utilities;

    /// <summary>
    /// Field container for the response, kept separate from the message class. The order of fields
    /// in Pack, Unpack and GetByteLength defines the wire layout, so a field added, removed or
    /// moved in one of them has to change in all three, or round trips misalign every later field.
    /// </summary>
    public class GetIgmpParametersResponseBase : Ixnedex.Host.MessageFramework.PackableNotifyBase, IEquatable<GetIgmpParametersResponseBase>
    {
        /// <summary>
        /// Writes straight to the backing fields, so no PropertyChanged events fire while an object
        /// is being built. Every numeric field starts at zero.
        /// </summary>
        public GetIgmpParametersResponseBase()
        {
            maxIgmpGroups = (ushort)0;
            robustnessCount = (ushort)0;
            generalQueryInterval = (ushort)0;
            generalQueryResponseTimeout = (ushort)0;
            generalQueryResponseWindow = (ushort)0;
            startQueryCount = (ushort)0;
            startQueryInterval = (ushort)0;
            lastMemQueryCount = (ushort)0;
            lastMemQueryInterval = (ushort)0;
            lastMemQueryResponseWindow = (ushort)0;
            rexmitCount = (ushort)0;
            rexmitInterval = (ushort)0;
            // A fresh tag is created because Unpack fills the existing tag in place and Pack,
            // Equals and Clone call methods on it, so it must exist before any of them run.
            vlanTag = new VlanTag();
            numQueues = (ushort)0;
            minBw = (uint)0;
            maxAllowedBw = (uint)0;
            // Tolerant is set explicitly as the starting delay mode rather than left to whatever
            // enum member has the value zero.
            delayMode = DelayMode.Tolerant;
            maxBurst = (ushort)0;
            // Created for the same reason as the tag: ProxyIpAddr.Unpack and ProxyIpAddr.Pack are
            // called on the existing object.
            proxyIpAddr = new IpAddress();
            optionBits = OltIgmpOptions.None;
        }

        /// <summary>
        /// Chains to the default constructor first, so the nested objects already exist when the
        /// property setters compare against them. Each value then passes through its setter, so a
        /// null vlanTag or proxyIpAddr is refused with ArgumentNullException, and each argument
        /// that differs from the default raises PropertyChanged.
        /// </summary>
        public GetIgmpParametersResponseBase(ushort maxIgmpGroups, ushort robustnessCount, ushort generalQueryInterval, ushort generalQueryResponseTimeout, ushort generalQueryResponseWindow, ushort startQueryCount, ushort startQueryInterval, ushort lastMemQueryCount, ushort lastMemQueryInterval, ushort lastMemQueryResponseWindow, ushort rexmitCount, ushort rexmitInterval, VlanTag vlanTag, ushort numQueues, uint minBw, uint maxAllowedBw, DelayMode delayMode, ushort maxBurst, IpAddress proxyIpAddr, OltIgmpOptions optionBits) : this()
        {
            this.MaxIgmpGroups = maxIgmpGroups;
            this.RobustnessCount = robustnessCount;
            this.GeneralQueryInterval = generalQueryInterval;
            this.GeneralQueryResponseTimeout = generalQueryResponseTimeout;
            this.GeneralQueryResponseWindow = generalQueryResponseWindow;
            this.StartQueryCount = startQueryCount;
            this.StartQueryInterval = startQueryInterval;
            this.LastMemQueryCount = lastMemQueryCount;
            this.LastMemQueryInterval = lastMemQueryInterval;
            this.LastMemQueryResponseWindow = lastMemQueryResponseWindow;
            this.RexmitCount = rexmitCount;
            this.RexmitInterval = rexmitInterval;
            this.VlanTag = vlanTag;
            this.NumQueues = numQueues;
            this.MinBw = minBw;
            this.MaxAllowedBw = maxAllowedBw;
            this.DelayMode = delayMode;
            this.MaxBurst = maxBurst;
            this.ProxyIpAddr = proxyIpAddr;
            this.OptionBits = optionBits;
        }

        /// <summary>
        /// The declared widths here, UInt16 or UInt32, are the widths Pack writes and GetByteLength
        /// counts for the scalar fields.
        /// </summary>
        private UInt16 maxIgmpGroups;
        private UInt16 robustnessCount;
        private UInt16 generalQueryInterval;
        private UInt16 generalQueryResponseTimeout;
        private UInt16 generalQueryResponseWindow;
        private UInt16 startQueryCount;
        private UInt16 startQueryInterval;
        private UInt16 lastMemQueryCount;
        private UInt16 lastMemQueryInterval;
        private UInt16 lastMemQueryResponseWindow;
        private UInt16 rexmitCount;
        private UInt16 rexmitInterval;
        private VlanTag vlanTag;
        private UInt16 numQueues;
        private UInt32 minBw;
        private UInt32 maxAllowedBw;
        /// <summary>
        /// Held as the enum in memory but carried on the wire as a two-byte UInt16, see Pack and
        /// Unpack.
        /// </summary>
        private DelayMode delayMode;
        private UInt16 maxBurst;
        private IpAddress proxyIpAddr;
        /// <summary>
        /// Also an enum in memory and a UInt16 on the wire.
        /// </summary>
        private OltIgmpOptions optionBits;

        /// <summary>
        /// Like every scalar property below, the setter stores the value and raises PropertyChanged
        /// with the property's name only when the new value differs. Assigning the same value again
        /// is a silent no-op.
        /// </summary>
        public UInt16 MaxIgmpGroups
        {
            get { return this.maxIgmpGroups; }
            set
            {
                if (value != this.MaxIgmpGroups)
                {
                    this.maxIgmpGroups = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("MaxIgmpGroups"));
                }
            }
        }

        public UInt16 RobustnessCount
        {
            get { return this.robustnessCount; }
            set
            {
                if (value != this.RobustnessCount)
                {
                    this.robustnessCount = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("RobustnessCount"));
                }
            }
        }

        public UInt16 GeneralQueryInterval
        {
            get { return this.generalQueryInterval; }
            set
            {
                if (value != this.GeneralQueryInterval)
                {
                    this.generalQueryInterval = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryInterval"));
                }
            }
        }

        public UInt16 GeneralQueryResponseTimeout
        {
            get { return this.generalQueryResponseTimeout; }
            set
            {
                if (value != this.GeneralQueryResponseTimeout)
                {
                    this.generalQueryResponseTimeout = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryResponseTimeout"));
                }
            }
        }

        public UInt16 GeneralQueryResponseWindow
        {
            get { return this.generalQueryResponseWindow; }
            set
            {
                if (value != this.GeneralQueryResponseWindow)
                {
                    this.generalQueryResponseWindow = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("GeneralQueryResponseWindow"));
                }
            }
        }

        public UInt16 StartQueryCount
        {
            get { return this.startQueryCount; }
            set
            {
                if (value != this.StartQueryCount)
                {
                    this.startQueryCount = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("StartQueryCount"));
                }
            }
        }

        public UInt16 StartQueryInterval
        {
            get { return this.startQueryInterval; }
            set
            {
                if (value != this.StartQueryInterval)
                {
                    this.startQueryInterval = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("StartQueryInterval"));
                }
            }
        }

        public UInt16 LastMemQueryCount
        {
            get { return this.lastMemQueryCount; }
            set
            {
                if (value != this.LastMemQueryCount)
                {
                    this.lastMemQueryCount = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("LastMemQueryCount"));
                }
            }
        }

        public UInt16 LastMemQueryInterval
        {
            get { return this.lastMemQueryInterval; }
            set
            {
                if (value != this.LastMemQueryInterval)
                {
                    this.lastMemQueryInterval = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("LastMemQueryInterval"));
                }
            }
        }

        public UInt16 LastMemQueryResponseWindow
        {
            get { return this.lastMemQueryResponseWindow; }
            set
            {
                if (value != this.LastMemQueryResponseWindow)
                {
                    this.lastMemQueryResponseWindow = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("LastMemQueryResponseWindow"));
                }
            }
        }

        public UInt16 RexmitCount
        {
            get { return this.rexmitCount; }
            set
            {
                if (value != this.RexmitCount)
                {
                    this.rexmitCount = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("RexmitCount"));
                }
            }
        }

        public UInt16 RexmitInterval
        {
            get { return this.rexmitInterval; }
            set
            {
                if (value != this.RexmitInterval)
                {
                    this.rexmitInterval = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("RexmitInterval"));
                }
            }
        }

        /// <summary>
        /// Unlike the scalar properties, this setter refuses null with ArgumentNullException, which
        /// keeps Pack, Unpack, Equals, Clone and ToSetRequest from calling methods on a missing
        /// tag. The null check sits inside the inequality test, so it runs only when the comparison
        /// reports a change.
        /// </summary>
        public VlanTag VlanTag
        {
            get { return this.vlanTag; }
            set
            {
                if (value != this.VlanTag)
                {
                    if (value == null)
                        throw new ArgumentNullException();
                    else
                    {
                        this.vlanTag = value;
                        OnPropertyChanged(new PropertyChangedEventArgs("VlanTag"));
                    }
                }
            }
        }

        public UInt16 NumQueues
        {
            get { return this.numQueues; }
            set
            {
                if (value != this.NumQueues)
                {
                    this.numQueues = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("NumQueues"));
                }
            }
        }

        public UInt32 MinBw
        {
            get { return this.minBw; }
            set
            {
                if (value != this.MinBw)
                {
                    this.minBw = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("MinBw"));
                }
            }
        }

        public UInt32 MaxAllowedBw
        {
            get { return this.maxAllowedBw; }
            set
            {
                if (value != this.MaxAllowedBw)
                {
                    this.maxAllowedBw = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("MaxAllowedBw"));
                }
            }
        }

        /// <summary>
        /// Any 16-bit number can reach this setter through the cast in Unpack, including numbers
        /// with no named DelayMode member. The setter does not check the value.
        /// </summary>
        public DelayMode DelayMode
        {
            get { return this.delayMode; }
            set
            {
                if (value != this.DelayMode)
                {
                    this.delayMode = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("DelayMode"));
                }
            }
        }

        public UInt16 MaxBurst
        {
            get { return this.maxBurst; }
            set
            {
                if (value != this.MaxBurst)
                {
                    this.maxBurst = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("MaxBurst"));
                }
            }
        }

        /// <summary>
        /// Same null rule as VlanTag, for the same reason: Pack, Unpack, Equals, Clone and
        /// ToSetRequest all call methods on this object.
        /// </summary>
        public IpAddress ProxyIpAddr
        {
            get { return this.proxyIpAddr; }
            set
            {
                if (value != this.ProxyIpAddr)
                {
                    if (value == null)
                        throw new ArgumentNullException();
                    else
                    {
                        this.proxyIpAddr = value;
                        OnPropertyChanged(new PropertyChangedEventArgs("ProxyIpAddr"));
                    }
                }
            }
        }

        /// <summary>
        /// Values read from the wire are cast straight from UInt16, so bit combinations outside the
        /// named OltIgmpOptions members are kept as they arrive.
        /// </summary>
        public OltIgmpOptions OptionBits
        {
            get { return this.optionBits; }
            set
            {
                if (value != this.OptionBits)
                {
                    this.optionBits = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("OptionBits"));
                }
            }
        }

        /// <summary>
        /// Compares all twenty values pairwise and stops at the first mismatch. A null argument
        /// gives false. The tag and address are compared with their own Equals, so the result for
        /// those two depends on how those types define equality.
        /// </summary>
        public bool Equals(GetIgmpParametersResponseBase other)
        {
            if ((object)other == null)
                return false;  // this is not null because this is not static

            return (this.MaxIgmpGroups.Equals(other.MaxIgmpGroups)
                && this.RobustnessCount.Equals(other.RobustnessCount)
                && this.GeneralQueryInterval.Equals(other.GeneralQueryInterval)
                && this.GeneralQueryResponseTimeout.Equals(other.GeneralQueryResponseTimeout)
                && this.GeneralQueryResponseWindow.Equals(other.GeneralQueryResponseWindow)
                && this.StartQueryCount.Equals(other.StartQueryCount)
                && this.StartQueryInterval.Equals(other.StartQueryInterval)
                && this.LastMemQueryCount.Equals(other.LastMemQueryCount)
                && this.LastMemQueryInterval.Equals(other.LastMemQueryInterval)
                && this.LastMemQueryResponseWindow.Equals(other.LastMemQueryResponseWindow)
                && this.RexmitCount.Equals(other.RexmitCount)
                && this.RexmitInterval.Equals(other.RexmitInterval)
                && this.VlanTag.Equals(other.VlanTag)
                && this.NumQueues.Equals(other.NumQueues)
                && this.MinBw.Equals(other.MinBw)
                && this.MaxAllowedBw.Equals(other.MaxAllowedBw)
                && this.DelayMode.Equals(other.DelayMode)
                && this.MaxBurst.Equals(other.MaxBurst)
                && this.ProxyIpAddr.Equals(other.ProxyIpAddr)
                && this.OptionBits.Equals(other.OptionBits));
        }

        #region PackableMessageBase Members

        /// <summary>
        /// Writes the fields in declaration order with no header or padding. BinaryWriter emits
        /// integers little-endian, so a MaxIgmpGroups of 0x0102 becomes the bytes 02 01. The tag
        /// and address write themselves, and the two enums are cast to UInt16 so each takes two
        /// bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // MaxIgmpGroups sits at offset 0. Later offsets follow the sizes in GetByteLength: the
            // twelve UInt16 values fill bytes 0 to 23, the tag starts at 24 and MinBw at 28.
            writer.Write(this.MaxIgmpGroups);
            writer.Write(this.RobustnessCount);
            writer.Write(this.GeneralQueryInterval);
            writer.Write(this.GeneralQueryResponseTimeout);
            writer.Write(this.GeneralQueryResponseWindow);
            writer.Write(this.StartQueryCount);
            writer.Write(this.StartQueryInterval);
            writer.Write(this.LastMemQueryCount);
            writer.Write(this.LastMemQueryInterval);
            writer.Write(this.LastMemQueryResponseWindow);
            writer.Write(this.RexmitCount);
            writer.Write(this.RexmitInterval);
            // Must write exactly the two bytes GetByteLength counts for the tag, or every later
            // offset shifts.
            this.VlanTag.Pack(writer);
            writer.Write(this.NumQueues);
            writer.Write(this.MinBw);
            writer.Write(this.MaxAllowedBw);
            writer.Write((UInt16)this.DelayMode);
            writer.Write(this.MaxBurst);
            this.ProxyIpAddr.Pack(writer);
            // OptionBits is written last, so it occupies offsets 44 and 45 of the 46-byte layout.
            writer.Write((UInt16)this.OptionBits);
        }

        /// <summary>
        /// Reads the fields back in the order Pack wrote them, assigning through the property
        /// setters so changed values raise PropertyChanged. Any exception from a read is replaced
        /// by a MessageUnpackException naming the field; this includes the EndOfStreamException
        /// BinaryReader throws when the data runs out. Fields read before the failure keep their
        /// new values, so a failed unpack leaves the object partly updated.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { this.MaxIgmpGroups = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("MaxIgmpGroups"); }

            try { this.RobustnessCount = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("RobustnessCount"); }

            try { this.GeneralQueryInterval = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("GeneralQueryInterval"); }

            try { this.GeneralQueryResponseTimeout = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("GeneralQueryResponseTimeout"); }

            try { this.GeneralQueryResponseWindow = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("GeneralQueryResponseWindow"); }

            try { this.StartQueryCount = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("StartQueryCount"); }

            try { this.StartQueryInterval = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("StartQueryInterval"); }

            try { this.LastMemQueryCount = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("LastMemQueryCount"); }

            try { this.LastMemQueryInterval = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("LastMemQueryInterval"); }

            try { this.LastMemQueryResponseWindow = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("LastMemQueryResponseWindow"); }

            try { this.RexmitCount = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("RexmitCount"); }

            try { this.RexmitInterval = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("RexmitInterval"); }

            // The existing tag object is filled in place rather than replaced, so this class
            // raises no VlanTag PropertyChanged event for it.
            try { this.VlanTag.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("VlanTag"); }

            try { this.NumQueues = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("NumQueues"); }

            try { this.MinBw = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("MinBw"); }

            try { this.MaxAllowedBw = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("MaxAllowedBw"); }

            // The cast accepts any 16-bit value. An unnamed number is stored, not rejected, so
            // only a failed read reaches the catch.
            try { this.DelayMode = (DelayMode)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("DelayMode"); }

            try { this.MaxBurst = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("MaxBurst"); }

            // Like the tag, the address is filled in place. With the sizes in GetByteLength it
            // occupies bytes 40 to 43.
            try { this.ProxyIpAddr.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("ProxyIpAddr"); }

            try { this.OptionBits = (OltIgmpOptions)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("OptionBits"); }

        }

        /// <summary>
        /// Returns a constant sum of 46 bytes. The twelve UInt16 counters and intervals give 24,
        /// then the tag 2, NumQueues 2, MinBw and MaxAllowedBw 4 each, DelayMode and MaxBurst 2
        /// each, the address 4 and OptionBits 2. The tag and address sizes are written here as
        /// numbers rather than taken from those types, so they must change together with
        /// VlanTag.Pack and IpAddress.Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;

            // UInt16 MaxIgmpGroups
            length += 2;

            // UInt16 RobustnessCount
            length += 2;

            // UInt16 GeneralQueryInterval
            length += 2;

            // UInt16 GeneralQueryResponseTimeout
            length += 2;

            // UInt16 GeneralQueryResponseWindow
            length += 2;

            // UInt16 StartQueryCount
            length += 2;

            // UInt16 StartQueryInterval
            length += 2;

            // UInt16 LastMemQueryCount
            length += 2;

            // UInt16 LastMemQueryInterval
            length += 2;

            // UInt16 LastMemQueryResponseWindow
            length += 2;

            // UInt16 RexmitCount
            length += 2;

            // UInt16 RexmitInterval
            length += 2;

            // VlanTag VlanTag
            length += 2;

            // UInt16 NumQueues
            length += 2;

            // UInt32 MinBw
            length += 4;

            // UInt32 MaxAllowedBw
            length += 4;

            // UInt16 DelayMode
            length += 2;

            // UInt16 MaxBurst
            length += 2;

            // IpAddress ProxyIpAddr
            length += 4;

            // UInt16 OptionBits
            length += 2;

            return length;
        }

        #endregion
    }

    /// <summary>
    /// The concrete response message. It adds the message ID, typed equality, cloning and
    /// conversion to a set request, and leaves all wire handling to the base class.
    /// </summary>
    public class GetIgmpParametersResponse : GetIgmpParametersResponseBase, IMessageResponse, IEquatable<GetIgmpParametersResponse>
    {
        public GetIgmpParametersResponse() { }
        /// <summary>
        /// Implemented explicitly, so the ID is reachable only through an IMessagePart reference.
        /// It must match the 0x006A given to GetIgmpParametersDescriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x006A; } }

        /// <summary>
        /// This type declares no fields of its own, so its equality is exactly the base comparison.
        /// </summary>
        public bool Equals(GetIgmpParametersResponse other)
        {
            if ((object)other == null)
                return false;  // this is not null because this is not static

            return (base.Equals(other));
        }

        #region Overrides

        /// <summary>
        /// These overrides only forward to the base, so the layout is unchanged for this type.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the base 46 bytes unchanged, since this type adds nothing to the wire.
        /// </summary>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Builds a new response and copies each value through its setter. The tag and address are
        /// copied by calling their own Clone methods rather than by assigning the same references.
        /// </summary>
        public GetIgmpParametersResponse Clone()
        {
            GetIgmpParametersResponse result = new GetIgmpParametersResponse();
            result.MaxIgmpGroups = this.MaxIgmpGroups;
            result.RobustnessCount = this.RobustnessCount;
            result.GeneralQueryInterval = this.GeneralQueryInterval;
            result.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
            result.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
            result.StartQueryCount = this.StartQueryCount;
            result.StartQueryInterval = this.StartQueryInterval;
            result.LastMemQueryCount = this.LastMemQueryCount;
            result.LastMemQueryInterval = this.LastMemQueryInterval;
            result.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
            result.RexmitCount = this.RexmitCount;
            result.RexmitInterval = this.RexmitInterval;
            result.VlanTag = this.VlanTag.Clone();
            result.NumQueues = this.NumQueues;
            result.MinBw = this.MinBw;
            result.MaxAllowedBw = this.MaxAllowedBw;
            result.DelayMode = this.DelayMode;
            result.MaxBurst = this.MaxBurst;
            result.ProxyIpAddr = this.ProxyIpAddr.Clone();
            result.OptionBits = this.OptionBits;
            return result;
        }

        /// <summary>
        /// Explicit ICloneable form that returns the typed Clone result as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Copies all twenty values into a new SetIgmpParametersRequest, calling Clone on the tag
        /// and address, so the values of a received response can be turned into a set request
        /// without the two objects sharing those references. The descriptor's response converter
        /// reaches this method through its static adapter.
        /// </summary>
        public SetIgmpParametersRequest ToSetRequest()
        {
            SetIgmpParametersRequest result = new SetIgmpParametersRequest();
            result.MaxIgmpGroups = this.MaxIgmpGroups;
            result.RobustnessCount = this.RobustnessCount;
            result.GeneralQueryInterval = this.GeneralQueryInterval;
            result.GeneralQueryResponseTimeout = this.GeneralQueryResponseTimeout;
            result.GeneralQueryResponseWindow = this.GeneralQueryResponseWindow;
            result.StartQueryCount = this.StartQueryCount;
            result.StartQueryInterval = this.StartQueryInterval;
            result.LastMemQueryCount = this.LastMemQueryCount;
            result.LastMemQueryInterval = this.LastMemQueryInterval;
            result.LastMemQueryResponseWindow = this.LastMemQueryResponseWindow;
            result.RexmitCount = this.RexmitCount;
            result.RexmitInterval = this.RexmitInterval;
            result.VlanTag = this.VlanTag.Clone();
            result.NumQueues = this.NumQueues;
            result.MinBw = this.MinBw;
            result.MaxAllowedBw = this.MaxAllowedBw;
            result.DelayMode = this.DelayMode;
            result.MaxBurst = this.MaxBurst;
            result.ProxyIpAddr = this.ProxyIpAddr.Clone();
            result.OptionBits = this.OptionBits;
            return result;
        }
    }

    /// <summary>
    /// Metadata for message 0x006A: the request and response types, an internal name, a display
    /// name, a description string and the Igmp category, plus converters and field lists for code
    /// that handles messages generically.
    /// </summary>
    class GetIgmpParametersDescriptor : MessageDescriptor
    {
        public GetIgmpParametersDescriptor() : base(typeof(GetIgmpParametersRequest), typeof(GetIgmpParametersResponse), 0x006A, "GetIgmpParameters", "Get IGMP Parameters", "Manage ONU port ingress policing", Categories.Igmp) { }
        /// <summary>
        /// Offers one conversion for a request: a GetIgmpParametersRequest becomes a
        /// SetIgmpParametersResponse with ID 0x006B, through the request's own ToSetResponse. A new
        /// array and converter are built on every access of this property.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { new MessageConverter<GetIgmpParametersRequest, SetIgmpParametersResponse>("Set IGMP Parameters Response", 0x006B, ToSetResponse) }; } }
        /// <summary>
        /// The matching conversion for a response: a GetIgmpParametersResponse becomes a
        /// SetIgmpParametersRequest, also 0x006B, through ToSetRequest. It is likewise rebuilt on
        /// each access.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { new MessageConverter<GetIgmpParametersResponse, SetIgmpParametersRequest>("Set IGMP Parameters Request", 0x006B, ToSetRequest) }; } }
        /// <summary>
        /// Each static adapter hands its source to that source's own conversion method, so a null
        /// source would throw NullReferenceException here.
        /// </summary>
        private static SetIgmpParametersResponse ToSetResponse(GetIgmpParametersRequest source) { return source.ToSetResponse(); }
        private static SetIgmpParametersRequest ToSetRequest(GetIgmpParametersResponse source) { return source.ToSetRequest(); }

        /// <summary>
        /// Lists one descriptor per response field in wire order; no request field descriptors
        /// appear, so this list matches GetResponseFields exactly. New descriptor instances are
        /// created on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
					    new GetIgmpParameters_Response_MaxIgmpGroupsFieldDescriptor(),
					    new GetIgmpParameters_Response_RobustnessCountFieldDescriptor(),
					    new GetIgmpParameters_Response_GeneralQueryIntervalFieldDescriptor(),
					    new GetIgmpParameters_Response_GeneralQueryResponseTimeoutFieldDescriptor(),
					    new GetIgmpParameters_Response_GeneralQueryResponseWindowFieldDescriptor(),
					    new GetIgmpParameters_Response_StartQueryCountFieldDescriptor(),
					    new GetIgmpParameters_Response_StartQueryIntervalFieldDescriptor(),
					    new GetIgmpParameters_Response_LastMemQueryCountFieldDescriptor(),
					    new GetIgmpParameters_Response_LastMemQueryIntervalFieldDescriptor(),
					    new GetIgmpParameters_Response_LastMemQueryResponseWindowFieldDescriptor(),
					    new GetIgmpParameters_Response_RexmitCountFieldDescriptor(),
					    new GetIgmpParameters_Response_RexmitIntervalFieldDescriptor(),
					    new GetIgmpParameters_Response_VlanTagFieldDescriptor(),
					    new GetIgmpParameters_Response_NumQueuesFieldDescriptor(),
					    new GetIgmpParameters_Response_MinBwFieldDescriptor(),
					    new GetIgmpParameters_Response_MaxAllowedBwFieldDescriptor(),
					    new GetIgmpParameters_Response_DelayModeFieldDescriptor(),
					    new GetIgmpParameters_Response_MaxBurstFieldDescriptor(),
					    new GetIgmpParameters_Response_ProxyIpAddrFieldDescriptor(),
					    new GetIgmpParameters_Response_OptionBitsFieldDescriptor()
            };
        }

        /// <summary>
        /// Same twenty descriptors in the same order as GetAllFields. A field added to the message
        /// must be added to both lists to show up in either view.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
					    new GetIgmpParameters_Response_MaxIgmpGroupsFieldDescriptor(),
					    new GetIgmpParameters_Response_RobustnessCountFieldDescriptor(),
					    new GetIgmpParameters_Response_GeneralQueryIntervalFieldDescriptor(),
					    new GetIgmpParameters_Response_GeneralQueryResponseTimeoutFieldDescriptor(),
					    new GetIgmpParameters_Response_GeneralQueryResponseWindowFieldDescriptor(),
					    new GetIgmpParameters_Response_StartQueryCountFieldDescriptor(),
					    new GetIgmpParameters_Response_StartQueryIntervalFieldDescriptor(),
					    new GetIgmpParameters_Response_LastMemQueryCountFieldDescriptor(),
					    new GetIgmpParameters_Response_LastMemQueryIntervalFieldDescriptor(),
					    new GetIgmpParameters_Response_LastMemQueryResponseWindowFieldDescriptor(),
					    new GetIgmpParameters_Response_RexmitCountFieldDescriptor(),
					    new GetIgmpParameters_Response_RexmitIntervalFieldDescriptor(),
					    new GetIgmpParameters_Response_VlanTagFieldDescriptor(),
					    new GetIgmpParameters_Response_NumQueuesFieldDescriptor(),
					    new GetIgmpParameters_Response_MinBwFieldDescriptor(),
					    new GetIgmpParameters_Response_MaxAllowedBwFieldDescriptor(),
					    new GetIgmpParameters_Response_DelayModeFieldDescriptor(),
					    new GetIgmpParameters_Response_MaxBurstFieldDescriptor(),
					    new GetIgmpParameters_Response_ProxyIpAddrFieldDescriptor(),
					    new GetIgmpParameters_Response_OptionBitsFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Each field descriptor pairs a property name, a display label and help text with a getter and
    /// setter typed on GetIgmpParametersResponseBase, so it works on any subclass instance.
    /// SetValue goes through the property, so the change check and PropertyChanged still apply. Per
    /// the help text, a non-zero value enables the proxy.
    /// </summary>
    class GetIgmpParameters_Response_MaxIgmpGroupsFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase> { public GetIgmpParameters_Response_MaxIgmpGroupsFieldDescriptor() : base("MaxIgmpGroups", "Max IGMP Groups", "Set to non zero to enable proxy") { } public override UInt16 GetValue(GetIgmpParametersResponseBase parent) { return parent.MaxIgmpGroups; } public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value) { parent.MaxIgmpGroups = value; } }

    /// <summary>
    /// Per its help text, the number of times messages are duplicated. It is stored and sent as a
    /// plain UInt16 with no range check.
    /// </summary>
    class GetIgmpParameters_Response_RobustnessCountFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase> { public GetIgmpParameters_Response_RobustnessCountFieldDescriptor() : base("RobustnessCount", "Robustness Count", "Number of times to duplicate messages") { } public override UInt16 GetValue(GetIgmpParametersResponseBase parent) { return parent.RobustnessCount; } public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value) { parent.RobustnessCount = value; } }

    /// <summary>
    /// The help text gives units of 10 ms, so a value of 100 means one second and the UInt16
    /// maximum of 65535 is about 655 seconds.
    /// </summary>
    class GetIgmpParameters_Response_GeneralQueryIntervalFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase> { public GetIgmpParameters_Response_GeneralQueryIntervalFieldDescriptor() : base("GeneralQueryInterval", "General Query Interval", "How often to perform a general query (units: 10ms)") { } public override UInt16 GetValue(GetIgmpParametersResponseBase parent) { return parent.GeneralQueryInterval; } public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value) { parent.GeneralQueryInterval = value; } }

    /// <summary>
    /// Also in 10 ms units per its help text: 50 means waiting 500 ms for query responses.
    /// </summary>
    class GetIgmpParameters_Response_GeneralQueryResponseTimeoutFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase> { public GetIgmpParameters_Response_GeneralQueryResponseTimeoutFieldDescriptor() : base("GeneralQueryResponseTimeout", "General Query Response Timeout", "When sending query, wait this long for query responses (units: 10ms)") { } public override UInt16 GetValue(GetIgmpParametersResponseBase parent) { return parent.GeneralQueryResponseTimeout; } public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value) { parent.GeneralQueryResponseTimeout = value; } }

    /// <summary>
    /// Per its help text, this window uses 100 ms units, unlike the two fields above: 10 means one
    /// second. Treating it as 10 ms units gives a tenfold error.
    /// </summary>
    class GetIgmpParameters_Response_GeneralQueryResponseWindowFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase> { public GetIgmpParameters_Response_GeneralQueryResponseWindowFieldDescriptor() : base("GeneralQueryResponseWindow", "General Query Response Window", "When sending query, use this value as the maximum response time in the query message. (uints: 100ms)") { } public override UInt16 GetValue(GetIgmpParametersResponseBase parent) { return parent.GeneralQueryResponseWindow; } public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value) { parent.GeneralQueryResponseWindow = value; } }

    /// <summary>
    /// A plain count of startup queries with no units in its help text and no range check; zero is
    /// accepted like any other value.
    /// </summary>
    class GetIgmpParameters_Response_StartQueryCountFieldDescriptor : FieldDescriptor<UInt16, GetIgmpParametersResponseBase> { public GetIgmpParameters_Response_StartQueryCountFieldDescriptor() : base("StartQueryCount", "Start Query Count", "Number of startup queries to perform") { } public override UInt16 GetValue(GetIgmpParametersResponseBase parent) { return parent.StartQueryCount; } public override void SetValue(GetIgmpParametersResponseBase parent, UInt16 value) { parent.StartQueryCount = value; } }
}
