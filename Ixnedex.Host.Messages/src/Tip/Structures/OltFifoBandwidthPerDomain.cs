/*
 * Models per-domain bandwidth figures as a domain ID followed by two variable-length lists of
 * 32-bit values, one per NNI port and one per EPON port. On the wire each list is preceded by a
 * one-byte count. The counts are not stored: they are derived from the list sizes when packing and
 * serve only as loop limits when unpacking. The descriptor classes below expose the same five
 * fields, in wire order, to the message framework; the count descriptors are read-only and are
 * linked to their lists through GetListInfo.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltFifoBandwidthPerDomain
        : PackableNotifyBase
        , ICustomType
        , IEquatable<OltFifoBandwidthPerDomain>
    {
        private UInt16 domainId;
        /// <summary>
        /// Both lists are created with bounds (-1, 2), and the list setters refuse replacements
        /// with different bounds, so these bounds stay fixed for the object's lifetime.
        /// </summary>
        private BoundedList<UInt32> perNniPort;
        private BoundedList<UInt32> perEponPort;
        
        /// <summary>
        /// The lists are created here rather than left null because the parameterised constructors,
        /// Pack and Unpack all call methods on them straight away.
        /// </summary>
        public OltFifoBandwidthPerDomain()
            : base()
        {
            this.domainId = 0;
            perNniPort = new BoundedList<UInt32>(-1, 2);
            perEponPort = new BoundedList<UInt32>(-1, 2);
        }
        
        /// <summary>
        /// Appends to the lists created by the default constructor instead of replacing them, so
        /// the bounds set there are kept.
        /// </summary>
        public OltFifoBandwidthPerDomain(UInt16 domainId, IEnumerable<UInt32> perNniPort, IEnumerable<UInt32> perEponPort)
            : this()
        {
            this.DomainId = domainId;
            this.PerNniPort.AddRange(perNniPort);
            this.PerEponPort.AddRange(perEponPort);
        }
        
        /// <summary>
        /// Same as the overload above, but lets the EPON values be passed inline, e.g. new
        /// OltFifoBandwidthPerDomain(5, nni, 100, 200).
        /// </summary>
        public OltFifoBandwidthPerDomain(UInt16 domainId, IEnumerable<UInt32> perNniPort, params UInt32[] perEponPort)
            : this()
        {
            this.DomainId = domainId;
            this.PerNniPort.AddRange(perNniPort);
            this.PerEponPort.AddRange(perEponPort);
        }
        
        public UInt16 DomainId
        {
            get
            {
                return this.domainId;
            }
            set
            {
                if (value == this.DomainId)
                    return;
                domainId = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
            }
        }
        
        /// <summary>
        /// Computed on each read from the list size and cast to Byte because Pack writes this count
        /// as a single byte.
        /// </summary>
        public Byte PerNniPortCount
        {
            get
            {
                return (Byte)this.PerNniPort.Count;
            }
        }
        
        /// <summary>
        ///     
        ///      IGMP bandwidth in use (per NNI port)
        ///    
        /// </summary>
        public BoundedList<UInt32> PerNniPort
        {
            get
            {
                return this.perNniPort;
            }
            // A replacement must be non-null and have the same MinimumEntries and MaximumEntries
            // as the current list; assigning the same instance is a silent no-op and raises no
            // notification.
            set
            {
                if (value == this.PerNniPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != perNniPort.MinimumEntries || value.MaximumEntries != perNniPort.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                perNniPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PerNniPort"));
            }
        }
        
        public Byte PerEponPortCount
        {
            get
            {
                return (Byte)this.PerEponPort.Count;
            }
        }
        
        /// <summary>
        ///     
        ///      IGMP bandwidth in use (per EPON port)
        ///    
        /// </summary>
        public BoundedList<UInt32> PerEponPort
        {
            get
            {
                return this.perEponPort;
            }
            // Same rules as the PerNniPort setter.
            set
            {
                if (value == this.PerEponPort)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != perEponPort.MinimumEntries || value.MaximumEntries != perEponPort.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                perEponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PerEponPort"));
            }
        }
        
        /// <summary>
        /// Lists are compared with EntriesEqual rather than ==, so two instances holding equal
        /// values in separate lists are equal; null yields false.
        /// </summary>
        public bool Equals(OltFifoBandwidthPerDomain other)
        {
            if (other == null) return false;

            return this.DomainId.Equals(other.DomainId) &&
                this.PerNniPort.EntriesEqual(other.PerNniPort) &&
                this.PerEponPort.EntriesEqual(other.PerEponPort);
        }
        
        /// <summary>
        /// Layout: DomainId (2 bytes, little-endian), NNI count byte, that many UInt32 values, EPON
        /// count byte, that many UInt32 values. Each count comes before its list so Unpack knows
        /// how many values to read.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.DomainId);
            writer.Write(this.PerNniPortCount);
            for (int i = 0; i < this.PerNniPort.Count; i++)
                writer.Write(this.PerNniPort[i]);
            writer.Write(this.PerEponPortCount);
            for (int i = 0; i < this.PerEponPort.Count; i++)
                writer.Write(this.PerEponPort[i]);
        }
        
        /// <summary>
        /// Clones each list rather than sharing it, so edits to the copy's lists leave this
        /// instance untouched; the setter's bounds check applies to the cloned lists.
        /// </summary>
        public OltFifoBandwidthPerDomain Clone()
        {
            var retVal = new OltFifoBandwidthPerDomain();
            retVal.DomainId = this.DomainId;
            retVal.PerNniPort = this.PerNniPort.Clone();
            retVal.PerEponPort = this.PerEponPort.Clone();
            return retVal;
        }
        
        /// <summary>
        /// Mirrors Pack: 2 + 1 + 4 per NNI value + 1 + 4 per EPON value, e.g. 2 NNI values and 1
        /// EPON value give 2 + 1 + 8 + 1 + 4 = 16 bytes.
        /// </summary>
        public int GetByteLength()
        {
            var retVal = 0;
            retVal += 2; // DomainId
            retVal += 1; // PerNniPortCount
            retVal += 4 * this.PerNniPort.Count; // PerNniPort
            retVal += 1; // PerEponPortCount
            retVal += 4 * this.PerEponPort.Count; // PerEponPort
            return retVal;
        }
        
        public override void Unpack(BinaryReader reader)
        {
            try { this.DomainId = reader.ReadUInt16(); }
             catch (Exception) { throw new MessageUnpackException("DomainId"); }
            // The count is read into a local and never stored, since PerNniPortCount is always
            // derived from the list.
            Byte perNniPortCount = 0;
            try { perNniPortCount = reader.ReadByte(); }
             catch (Exception) { throw new MessageUnpackException("PerNniPortCount"); }
            try
            {
                // Clearing first makes Unpack replace any existing entries instead of appending to
                // them; reading stops once the list holds the count read above, so a count of zero
                // reads nothing.
                this.PerNniPort.Clear();
                while (this.PerNniPort.Count < perNniPortCount)
                {
                    var val = reader.ReadUInt32();
                    this.PerNniPort.Add(val);
                }
            }
             catch (Exception) { throw new MessageUnpackException("PerNniPort"); }
            Byte perEponPortCount = 0;
            try { perEponPortCount = reader.ReadByte(); }
             catch (Exception) { throw new MessageUnpackException("PerEponPortCount"); }
            // Any failure while reading or adding an EPON value, including running out of stream,
            // is reported as a MessageUnpackException for PerEponPort; the list may then hold only
            // the values read so far.
            try
            {
                this.PerEponPort.Clear();
                while (this.PerEponPort.Count < perEponPortCount)
                {
                    var val = reader.ReadUInt32();
                    this.PerEponPort.Add(val);
                }
            }
             catch (Exception) { throw new MessageUnpackException("PerEponPort"); }
        }
        
        #region ICloneable Support
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }

    /// <summary>
    /// Registers the structure under its name, display name, description and the Igmp category;
    /// GetFields lists the field descriptors in the same order Pack writes the fields.
    /// </summary>
    internal class OltFifoBandwidthPerDomainDescriptor : StructureDescriptor<OltFifoBandwidthPerDomain>
    {
        public OltFifoBandwidthPerDomainDescriptor()
            : base(
                "OltFifoBandwidthPerDomain",
                "OLT Fifo Bandwidth Per Domain",
                "IGMP bandwidth in use per-domain",
                Categories.Igmp,
                null
            )
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] 
            {
                new OltFifoBandwidthPerDomain_DomainIdFieldDescriptor(),
                new OltFifoBandwidthPerDomain_PerNniPortCountFieldDescriptor(),
                new OltFifoBandwidthPerDomain_PerNniPortFieldDescriptor(),
                new OltFifoBandwidthPerDomain_PerEponPortCountFieldDescriptor(),
                new OltFifoBandwidthPerDomain_PerEponPortFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Read/write accessor for DomainId; SetValue goes through the property, so change notification
    /// still happens.
    /// </summary>
    internal class OltFifoBandwidthPerDomain_DomainIdFieldDescriptor : FieldDescriptor<UInt16, OltFifoBandwidthPerDomain>
    {
        public OltFifoBandwidthPerDomain_DomainIdFieldDescriptor()
            : base(
                "DomainId",
                "Domain ID",
                "The domain ID in question"
            )
        {
        }

        public override UInt16 GetValue(OltFifoBandwidthPerDomain parent) { return parent.DomainId; }
        public override void SetValue(OltFifoBandwidthPerDomain parent, UInt16 value) { parent.DomainId = value; }
    }

    /// <summary>
    /// CanSetValue is false and no SetValue is given because the count is derived from PerNniPort;
    /// to change the count, change the list.
    /// </summary>
    internal class OltFifoBandwidthPerDomain_PerNniPortCountFieldDescriptor : FieldDescriptor<Byte, OltFifoBandwidthPerDomain>
    {
        public OltFifoBandwidthPerDomain_PerNniPortCountFieldDescriptor()
            : base(
                "PerNniPortCount",
                "Per Nni Port Count",
                "Number of elements in Per Nni Port"
            )
        {
        }

        public override bool CanSetValue { get { return false; } }

        public override Byte GetValue(OltFifoBandwidthPerDomain parent) { return parent.PerNniPortCount; }
    }

    internal class OltFifoBandwidthPerDomain_PerNniPortFieldDescriptor : FieldDescriptor<BoundedList<UInt32>, OltFifoBandwidthPerDomain>
    {
        public OltFifoBandwidthPerDomain_PerNniPortFieldDescriptor()
            : base(
                "PerNniPort",
                "Per Nni Port",
                "IGMP bandwidth in use (per NNI port)"
            )
        {
        }

        /// <summary>
        /// Ties the list to its count field descriptor; the 2 passed here matches the maximum given
        /// to the BoundedList in the constructor.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<UInt32>(null,2,new OltFifoBandwidthPerDomain_PerNniPortCountFieldDescriptor()); }

        public override BoundedList<UInt32> GetValue(OltFifoBandwidthPerDomain parent) { return parent.PerNniPort; }
        public override void SetValue(OltFifoBandwidthPerDomain parent, BoundedList<UInt32> value) { parent.PerNniPort = value; }
    }

    /// <summary>
    /// Read-only for the same reason as the NNI count descriptor.
    /// </summary>
    internal class OltFifoBandwidthPerDomain_PerEponPortCountFieldDescriptor : FieldDescriptor<Byte, OltFifoBandwidthPerDomain>
    {
        public OltFifoBandwidthPerDomain_PerEponPortCountFieldDescriptor()
            : base(
                "PerEponPortCount",
                "Per EPON Port Count",
                "Number of elements in Per EPON Port"
            )
        {
        }

        public override bool CanSetValue { get { return false; } }

        public override Byte GetValue(OltFifoBandwidthPerDomain parent) { return parent.PerEponPortCount; }
    }

    internal class OltFifoBandwidthPerDomain_PerEponPortFieldDescriptor : FieldDescriptor<BoundedList<UInt32>, OltFifoBandwidthPerDomain>
    {
        public OltFifoBandwidthPerDomain_PerEponPortFieldDescriptor()
            : base(
                "PerEponPort",
                "Per EPON Port",
                "IGMP bandwidth in use (per EPON port)"
            )
        {
        }

        /// <summary>
        /// As for PerNniPort, the bound 2 matches the one used when the list is created.
        /// </summary>
        public override IListFieldInfo GetListInfo() { return new ListFieldInfo<UInt32>(null,2,new OltFifoBandwidthPerDomain_PerEponPortCountFieldDescriptor()); }

        public override BoundedList<UInt32> GetValue(OltFifoBandwidthPerDomain parent) { return parent.PerEponPort; }
        public override void SetValue(OltFifoBandwidthPerDomain parent, BoundedList<UInt32> value) { parent.PerEponPort = value; }
    }
}
