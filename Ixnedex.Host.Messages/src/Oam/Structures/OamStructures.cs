/*
 * Defines OAM message structures for a vendor-extended protocol, plus descriptor classes that
 * expose their fields and enum values to the message framework. There are two kinds of structure:
 * Get request/response messages that carry a bounded list of variable items, and attribute values
 * that each carry one optional 64-bit counter. Every structure fixes its classifier (Op or Leaf)
 * in its constructor and rejects any other value in its overriding setter. Pack writes base.Pack
 * output and then the specific payload, GetSpecificByteLength counts only that payload, and
 * UnpackClassifiedFields reads the payload back. Each StructureDescriptor returns field
 * descriptors whose GetValue and SetValue go through the structure's properties, so validation and
 * change events still apply.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// Get response message whose payload is a sequence of variable containers written back to back
    /// with no count, so the end of the stream marks the end of the list.
    /// </summary>
    public class TekVendorExtendedGetResponse : TekVendorExtendedBase, IEquatable<TekVendorExtendedGetResponse>
    {
        // Fields
        private BoundedList<TekVarContainerBase> vars;

        // Constructors
        public TekVendorExtendedGetResponse()
        {
            // The list is created here, before any other member runs, so the bounds check in the
            // Vars setter always has a current list to compare against.
            this.vars = new BoundedList<TekVarContainerBase>();
            // Sets the classifier through the base setter, because the override below only accepts
            // GetResponse and never stores it.
            base.Op = TekOpCode.GetResponse;
        }

        /// <summary>
        /// Chains to the default constructor so the list and Op exist before AddRange adds the
        /// supplied items.
        /// </summary>
        public TekVendorExtendedGetResponse(IEnumerable<TekVarContainerBase> vars) : this()
        {
            this.Vars.AddRange(vars);
        }

        public TekVendorExtendedGetResponse(params TekVarContainerBase[] vars) : this()
        {
            this.Vars.AddRange(vars);
        }

        // Properties
        public BoundedList<TekVarContainerBase> Vars
        {
            get
            {
                return this.vars;
            }
            set
            {
                // Assigning the same list instance returns early, so no PropertyChanged event is
                // raised for a no-op.
                if (value == this.Vars)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must have the same MinimumEntries and MaximumEntries as the
                // current one, so a caller cannot loosen the entry bounds by swapping lists.
                if ((value.MinimumEntries != this.vars.MinimumEntries) || (value.MaximumEntries != this.vars.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.vars = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Vars"));
            }
        }

        /// <summary>
        /// The classifier is read-only in effect: setting GetResponse is silently accepted and
        /// leaves the base value unchanged, and any other value throws.
        /// </summary>
        public override TekOpCode Op
        {
            get
            {
                return base.Op;
            }
            set
            {
                if (value != TekOpCode.GetResponse)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from GetResponse");
                }
            }
        }

        public bool Equals(TekVendorExtendedGetResponse other)
        {
            if (other == null)
            {
                return false;
            }
            // The base fields are compared first, then EntriesEqual compares the two lists entry
            // by entry.
            return (base.Equals(other) && this.Vars.EntriesEqual(other.Vars));
        }

        public override bool Equals(TekVendorExtendedBase other)
        {
            // IsAssignableFrom accepts this exact type or any subclass, so comparing with another
            // message kind returns false instead of failing the cast.
            return (((other != null) && typeof(TekVendorExtendedGetResponse).IsAssignableFrom(other.GetType())) && this.Equals((TekVendorExtendedGetResponse)other));
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // Each item packs itself in list order with no count or separator. For example, two
            // items of 5 and 7 bytes add 12 bytes after the base output, which matches
            // GetSpecificByteLength.
            for (int i = 0; i < this.Vars.Count; i++)
            {
                this.Vars[i].Pack(writer);
            }
        }

        public TekVendorExtendedGetResponse CloneSpecific()
        {
            TekVendorExtendedGetResponse response = new TekVendorExtendedGetResponse();
            // Goes through the Vars setter, so the cloned list must keep the default list's
            // MinimumEntries and MaximumEntries or the setter throws. Only Vars is copied onto the
            // new instance; the new instance gets its Op from its own constructor.
            response.Vars = this.Vars.Clone();
            return response;
        }

        protected override int GetSpecificByteLength()
        {
            // Sums each item's own GetByteLength. An empty list gives 0, so the message is then
            // only as long as its base part.
            int num = 0;
            for (int i = 0; i < this.Vars.Count; i++)
            {
                num += this.Vars[i].GetByteLength();
            }
            return num;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Clears first so that unpacking into a reused instance replaces the old entries
                // rather than appending to them.
                this.Vars.Clear();
                // Reads items until Position reaches Length, so the reader must be limited to this
                // message's bytes and its stream must support Length and Position. If no bytes
                // remain, Vars is left empty.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    // StaticUnpack picks and reads one container from the stream; each call must
                    // advance Position, or this loop would not end.
                    TekVarContainerBase item = TekVarContainerBase.StaticUnpack(reader);
                    this.Vars.Add(item);
                }
            }
            catch (MessageUnpackException exception)
            {
                // Rethrows with "Vars" and the inner FailurePath, so the reported path leads from
                // this field to the item that failed.
                throw new MessageUnpackException("Vars", exception.FailurePath);
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TekVendorExtendedGetResponseDescriptor : StructureDescriptor<TekVendorExtendedGetResponse>
    {
        public TekVendorExtendedGetResponseDescriptor()
            : base("TekVendorExtendedGetResponse", "Tek Vendor Extended Get Response", "", Categories.Misc, null)
        {
        }

        /// <summary>
        /// Returns a single field descriptor because Vars is the only field this structure exposes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] tds = new IFieldDescriptor[1];
            tds[0] = new TekVendorExtendedGetResponse_VarsFieldDescriptor();
            return tds;
        }
    }

    internal class TekVendorExtendedGetResponse_VarsFieldDescriptor : FieldDescriptor<BoundedList<TekVarContainerBase>, TekVendorExtendedGetResponse>
    {
        public TekVendorExtendedGetResponse_VarsFieldDescriptor()
            : base("Vars", "Vars", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Passes null for all four ListFieldInfo arguments.
            return new ListFieldInfo<TekVarContainerBase>(null, null, null, null);
        }

        public override BoundedList<TekVarContainerBase> GetValue(TekVendorExtendedGetResponse parent)
        {
            return parent.Vars;
        }

        /// <summary>
        /// Assigns through the Vars property, so a null list or a list with different bounds is
        /// rejected here just as for direct callers.
        /// </summary>
        public override void SetValue(TekVendorExtendedGetResponse parent, BoundedList<TekVarContainerBase> value)
        {
            parent.Vars = value;
        }
    }

    /// <summary>
    /// Get request message. It mirrors the response but carries variable descriptors instead of
    /// containers, with the same no-count layout on the wire.
    /// </summary>
    public class TekVendorExtendedGetRequest : TekVendorExtendedBase, IEquatable<TekVendorExtendedGetRequest>
    {
        // Fields
        private BoundedList<TekVarDescriptorBase> vars;

        // Constructors
        public TekVendorExtendedGetRequest()
        {
            this.vars = new BoundedList<TekVarDescriptorBase>();
            // Sets the classifier through the base setter; the override below accepts only
            // GetRequest and stores nothing.
            base.Op = TekOpCode.GetRequest;
        }

        public TekVendorExtendedGetRequest(IEnumerable<TekVarDescriptorBase> vars) : this()
        {
            this.Vars.AddRange(vars);
        }

        public TekVendorExtendedGetRequest(params TekVarDescriptorBase[] vars) : this()
        {
            this.Vars.AddRange(vars);
        }

        // Properties
        public BoundedList<TekVarDescriptorBase> Vars
        {
            get
            {
                return this.vars;
            }
            set
            {
                if (value == this.Vars)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Same rule as the response: a replacement list must match the current
                // MinimumEntries and MaximumEntries.
                if ((value.MinimumEntries != this.vars.MinimumEntries) || (value.MaximumEntries != this.vars.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.vars = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Vars"));
            }
        }

        public override TekOpCode Op
        {
            get
            {
                return base.Op;
            }
            set
            {
                // Any value other than GetRequest throws, so a request instance cannot be
                // relabelled as another operation.
                if (value != TekOpCode.GetRequest)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from GetRequest");
                }
            }
        }

        public bool Equals(TekVendorExtendedGetRequest other)
        {
            if (other == null)
            {
                return false;
            }
            return (base.Equals(other) && this.Vars.EntriesEqual(other.Vars));
        }

        public override bool Equals(TekVendorExtendedBase other)
        {
            // Returns false for null or for any object that is not this type or a subclass, before
            // casting to the typed Equals.
            return (((other != null) && typeof(TekVendorExtendedGetRequest).IsAssignableFrom(other.GetType())) && this.Equals((TekVendorExtendedGetRequest)other));
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            for (int i = 0; i < this.Vars.Count; i++)
            {
                this.Vars[i].Pack(writer);
            }
        }

        public TekVendorExtendedGetRequest CloneSpecific()
        {
            TekVendorExtendedGetRequest request = new TekVendorExtendedGetRequest();
            // The clone goes through the Vars setter, so its bounds must match those of the new
            // instance's default list.
            request.Vars = this.Vars.Clone();
            return request;
        }

        protected override int GetSpecificByteLength()
        {
            int num = 0;
            for (int i = 0; i < this.Vars.Count; i++)
            {
                num += this.Vars[i].GetByteLength();
            }
            return num;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                this.Vars.Clear();
                // Consumes the stream to its end, one descriptor per StaticUnpack call. A leftover
                // byte count that does not match whole descriptors leads to a failure inside
                // StaticUnpack.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    TekVarDescriptorBase item = TekVarDescriptorBase.StaticUnpack(reader);
                    this.Vars.Add(item);
                }
            }
            catch (MessageUnpackException exception)
            {
                // Adds "Vars" in front of the inner failure path before passing the error on.
                throw new MessageUnpackException("Vars", exception.FailurePath);
            }
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    internal class TekVendorExtendedGetRequestDescriptor : StructureDescriptor<TekVendorExtendedGetRequest>
    {
        public TekVendorExtendedGetRequestDescriptor()
            : base("TekVendorExtendedGetRequest", "Tek Vendor Extended Get Request", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] tds = new IFieldDescriptor[1];
            tds[0] = new TekVendorExtendedGetRequest_VarsFieldDescriptor();
            return tds;
        }
    }

    internal class TekVendorExtendedGetRequest_VarsFieldDescriptor : FieldDescriptor<BoundedList<TekVarDescriptorBase>, TekVendorExtendedGetRequest>
    {
        public TekVendorExtendedGetRequest_VarsFieldDescriptor()
            : base("Vars", "Vars", "")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TekVarDescriptorBase>(null, null, null, null);
        }

        public override BoundedList<TekVarDescriptorBase> GetValue(TekVendorExtendedGetRequest parent)
        {
            return parent.Vars;
        }

        public override void SetValue(TekVendorExtendedGetRequest parent, BoundedList<TekVarDescriptorBase> value)
        {
            parent.Vars = value;
        }
    }

    /// <summary>
    /// Passes false to its base, as the other plain enums here do; its three values are
    /// consecutive, starting at 0.
    /// </summary>
    internal class TekReportFormatDescriptor : EnumDescriptor<TekReportFormat, byte>
    {
        public TekReportFormatDescriptor()
            : base("TekReportFormat", "Tek Report Format", "", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            EnumEntryDescriptor<byte>[] tds = new EnumEntryDescriptor<byte>[3];
            // Values 0, 1 and 2 are stored as single bytes, matching the byte type argument of the
            // descriptor.
            tds[0] = new EnumEntryDescriptor<byte>("FourSetsOnePri", "Four Sets One Pri", "4 queue sets, 1 priority value", 0);
            tds[1] = new EnumEntryDescriptor<byte>("TwoSetsEightPri", "Two Sets Eight Pri", "2 queue sets, 8 priority values", 1);
            tds[2] = new EnumEntryDescriptor<byte>("Ntt", "NTT", "NTT (2 queue sets, reversed, subtract granted data)", 2);
            return tds;
        }
    }

    /// <summary>
    /// Passes true to its base; its only entry, Volatile, has value 1.
    /// </summary>
    internal class TekOnuRuleFlagsDescriptor : EnumDescriptor<TekOnuRuleFlags, byte>
    {
        public TekOnuRuleFlagsDescriptor()
            : base("TekOnuRuleFlags", "Tek ONU Rule Flags", "", Categories.Misc, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            EnumEntryDescriptor<byte>[] tds = new EnumEntryDescriptor<byte>[1];
            tds[0] = new EnumEntryDescriptor<byte>("Volatile", "Volatile", "", 1);
            return tds;
        }
    }

    /// <summary>
    /// A single-entry byte enum whose ExtensionsSupport entry has value 0.
    /// </summary>
    internal class TekInfoTlvTypeDescriptor : EnumDescriptor<TekInfoTlvType, byte>
    {
        public TekInfoTlvTypeDescriptor()
            : base("TekInfoTlvType", "Tek Info TLV Type", "", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            EnumEntryDescriptor<byte>[] tds = new EnumEntryDescriptor<byte>[1];
            tds[0] = new EnumEntryDescriptor<byte>("ExtensionsSupport", "Extensions Support", "", 0);
            return tds;
        }
    }

    /// <summary>
    /// Uses a ushort underlying type and passes true to its base. Its values are distinct powers of
    /// two, so each entry takes its own bit and entries can be combined with OR.
    /// </summary>
    internal class TekIgmpForwardingQualiferDescriptor : EnumDescriptor<TekIgmpForwardingQualifer, ushort>
    {
        public TekIgmpForwardingQualiferDescriptor()
            : base("TekIgmpForwardingQualifer", "Tek IGMP Forwarding Qualifer", "", Categories.Misc, true)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<ushort>> GetEntries()
        {
            EnumEntryDescriptor<ushort>[] tds = new EnumEntryDescriptor<ushort>[5];
            tds[0] = new EnumEntryDescriptor<ushort>("L2DA", "L2 DA", "", 1);
            tds[1] = new EnumEntryDescriptor<ushort>("Vid", "Vid", "", 2);
            tds[2] = new EnumEntryDescriptor<ushort>("IpDa", "IP DA", "", 4);
            tds[3] = new EnumEntryDescriptor<ushort>("IpSa", "IP SA", "", 8);
            // 0x10 is the fifth bit (16), following 1, 2, 4 and 8.
            tds[4] = new EnumEntryDescriptor<ushort>("LogicalLink", "Logical Link", "", 0x10);
            return tds;
        }
    }

    /// <summary>
    /// Attribute value for the StdMpcpTxRegAck leaf, holding an unsigned 64-bit counter that is
    /// packed and read only when HasValue is true.
    /// </summary>
    public class TekAttributeValueStdMpcpTxRegAck : TekAttributeValueBase, IEquatable<TekAttributeValueStdMpcpTxRegAck>
    {
        // Fields
        private ulong value;

        // Constructors
        public TekAttributeValueStdMpcpTxRegAck()
        {
            // The field is set directly so that construction raises no change event. The leaf is
            // set through the base setter, which bypasses the restricting override.
            this.value = 0L;
            base.Leaf = TekLeafAttribute.StdMpcpTxRegAck;
        }

        public TekAttributeValueStdMpcpTxRegAck(ulong value) : this()
        {
            // Sets through the property, so a nonzero argument raises PropertyChanged; zero
            // matches the default and raises none.
            this.Value = value;
        }

        // Properties
        public ulong Value
        {
            get
            {
                return this.value;
            }
            set
            {
                // An unchanged value returns early so no event fires.
                if (value == this.Value)
                {
                    return;
                }
                this.value = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        public bool HasValue
        {
            get
            {
                // HasValue depends only on the inherited widthCache: below 128 the 64-bit Value is
                // present, and at 128 or above it is absent. Pack, GetSpecificByteLength and
                // UnpackClassifiedFields all branch on it, so all three agree on whether the 8
                // bytes exist.
                if (this.widthCache < 128)
                {
                    return true;
                }
                return false;
            }
        }

        public override TekLeafAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Only StdMpcpTxRegAck is accepted, and it is not stored; any other leaf throws.
                if (value != TekLeafAttribute.StdMpcpTxRegAck)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from StdMpcpTxRegAck");
                }
            }
        }

        public bool Equals(TekAttributeValueStdMpcpTxRegAck other)
        {
            if (other == null)
            {
                return false;
            }
            if (base.Equals(other) && this.Value.Equals(other.Value))
            {
                // Value and HasValue must both match, so two instances with the same Value but
                // different widthCache states compare unequal.
                return (this.HasValue == other.HasValue);
            }
            return false;
        }

        public override bool Equals(TekAttributeValueBase other)
        {
            return (((other != null) && typeof(TekAttributeValueStdMpcpTxRegAck).IsAssignableFrom(other.GetType())) && this.Equals((TekAttributeValueStdMpcpTxRegAck)other));
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // BinaryWriter.Write(ulong) writes 8 bytes in little-endian order; nothing is written
            // when HasValue is false.
            if (this.HasValue)
            {
                writer.Write(this.Value);
            }
        }

        public TekAttributeValueStdMpcpTxRegAck CloneSpecific()
        {
            TekAttributeValueStdMpcpTxRegAck ack = new TekAttributeValueStdMpcpTxRegAck();
            ack.Value = this.Value;
            return ack;
        }

        protected override int GetSpecificByteLength()
        {
            int num = 0;
            if (this.HasValue)
            {
                // 0x40 is 64 bits, and dividing by 8 gives 8 bytes when the value is present.
                // Otherwise 0 / 8 gives 0.
                num += 0x40;
            }
            return (num / 8);
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if (this.HasValue)
                {
                    // ReadUInt64 needs 8 bytes. If fewer remain it throws, and the catch below
                    // reports the failure as "Value".
                    this.Value = reader.ReadUInt64();
                }
            }
            catch (Exception)
            {
                // Any exception, not only a stream error, becomes a MessageUnpackException with
                // path "Value", and the original exception is not passed on.
                throw new MessageUnpackException("Value");
            }
            // Whatever remains after the counter is kept in unparsedBytes rather than dropped. The
            // remaining length is cast to int, so the stream's remaining size must fit in an int.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    internal class TekAttributeValueStdMpcpTxRegAckDescriptor : StructureDescriptor<TekAttributeValueStdMpcpTxRegAck>
    {
        public TekAttributeValueStdMpcpTxRegAckDescriptor()
            : base("TekAttributeValueStdMpcpTxRegAck", "Tek Attribute Value Std Mpcp Tx Reg Ack", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] tds = new IFieldDescriptor[1];
            tds[0] = new TekAttributeValueStdMpcpTxRegAck_ValueFieldDescriptor();
            return tds;
        }
    }

    internal class TekAttributeValueStdMpcpTxRegAck_ValueFieldDescriptor : FieldDescriptor<ulong, TekAttributeValueStdMpcpTxRegAck>
    {
        public TekAttributeValueStdMpcpTxRegAck_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        public override ulong GetValue(TekAttributeValueStdMpcpTxRegAck parent)
        {
            return parent.Value;
        }

        public override void SetValue(TekAttributeValueStdMpcpTxRegAck parent, ulong value)
        {
            parent.Value = value;
        }


        /// <summary>
        /// Exposes HasValue so the framework can tell whether this field is present on a given
        /// instance.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueStdMpcpTxRegAck parent)
        {
            return parent.HasValue;
        }
    }

    /// <summary>
    /// Attribute value for the StdMacInRangeLenErr leaf. It has the same layout as the other
    /// counters here: an optional 64-bit value gated by HasValue.
    /// </summary>
    public class TekAttributeValueStdMacInRangeLenErr : TekAttributeValueBase, IEquatable<TekAttributeValueStdMacInRangeLenErr>
    {
        // Fields
        private ulong value;

        // Constructors
        public TekAttributeValueStdMacInRangeLenErr()
        {
            this.value = 0L;
            // Sets the leaf through the base setter; the override further down only accepts
            // StdMacInRangeLenErr.
            base.Leaf = TekLeafAttribute.StdMacInRangeLenErr;
        }

        public TekAttributeValueStdMacInRangeLenErr(ulong value) : this()
        {
            this.Value = value;
        }

        // Properties
        public ulong Value
        {
            get
            {
                return this.value;
            }
            set
            {
                if (value == this.Value)
                {
                    return;
                }
                this.value = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        public bool HasValue
        {
            get
            {
                // Present only when the inherited widthCache is below 128. Packing, length and
                // unpacking all test this same condition.
                if (this.widthCache < 128)
                {
                    return true;
                }
                return false;
            }
        }

        public override TekLeafAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                if (value != TekLeafAttribute.StdMacInRangeLenErr)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from StdMacInRangeLenErr");
                }
            }
        }

        public bool Equals(TekAttributeValueStdMacInRangeLenErr other)
        {
            if (other == null)
            {
                return false;
            }
            // Equality needs the base fields, Value and HasValue to match.
            if (base.Equals(other) && this.Value.Equals(other.Value))
            {
                return (this.HasValue == other.HasValue);
            }
            return false;
        }

        public override bool Equals(TekAttributeValueBase other)
        {
            return (((other != null) && typeof(TekAttributeValueStdMacInRangeLenErr).IsAssignableFrom(other.GetType())) && this.Equals((TekAttributeValueStdMacInRangeLenErr)other));
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            if (this.HasValue)
            {
                writer.Write(this.Value);
            }
        }

        public TekAttributeValueStdMacInRangeLenErr CloneSpecific()
        {
            TekAttributeValueStdMacInRangeLenErr err = new TekAttributeValueStdMacInRangeLenErr();
            // Only Value is copied to the clone; the leaf comes from the new instance's
            // constructor.
            err.Value = this.Value;
            return err;
        }

        protected override int GetSpecificByteLength()
        {
            int num = 0;
            if (this.HasValue)
            {
                // 64 bits, or 8 bytes after the division when present; 0 when absent.
                num += 0x40;
            }
            return (num / 8);
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if (this.HasValue)
                {
                    this.Value = reader.ReadUInt64();
                }
            }
            catch (Exception)
            {
                // A short stream, or any other exception while reading, is reported under the path
                // "Value".
                throw new MessageUnpackException("Value");
            }
            // Bytes left after the counter are stored in unparsedBytes.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    internal class TekAttributeValueStdMacInRangeLenErrDescriptor : StructureDescriptor<TekAttributeValueStdMacInRangeLenErr>
    {
        public TekAttributeValueStdMacInRangeLenErrDescriptor()
            : base("TekAttributeValueStdMacInRangeLenErr", "Tek Attribute Value Std MAC In Range Len Err", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] tds = new IFieldDescriptor[1];
            tds[0] = new TekAttributeValueStdMacInRangeLenErr_ValueFieldDescriptor();
            return tds;
        }
    }

    internal class TekAttributeValueStdMacInRangeLenErr_ValueFieldDescriptor : FieldDescriptor<ulong, TekAttributeValueStdMacInRangeLenErr>
    {
        public TekAttributeValueStdMacInRangeLenErr_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        public override ulong GetValue(TekAttributeValueStdMacInRangeLenErr parent)
        {
            return parent.Value;
        }

        public override void SetValue(TekAttributeValueStdMacInRangeLenErr parent, ulong value)
        {
            parent.Value = value;
        }


        public override bool GetHasValue(TekAttributeValueStdMacInRangeLenErr parent)
        {
            return parent.HasValue;
        }
    }

    /// <summary>
    /// Attribute value for the RxFrame128To255 leaf. It follows the same optional 64-bit layout,
    /// with its leaf fixed at construction.
    /// </summary>
    public class TekAttributeValueRxFrame128To255 : TekAttributeValueBase, IEquatable<TekAttributeValueRxFrame128To255>
    {
        // Fields
        private ulong value;

        // Constructors
        public TekAttributeValueRxFrame128To255()
        {
            this.value = 0L;
            // Leaf is set through the base setter so the restricting override below does not block
            // construction.
            base.Leaf = TekLeafAttribute.RxFrame128To255;
        }

        public TekAttributeValueRxFrame128To255(ulong value) : this()
        {
            this.Value = value;
        }

        // Properties
        public ulong Value
        {
            get
            {
                return this.value;
            }
            set
            {
                if (value == this.Value)
                {
                    return;
                }
                this.value = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        public bool HasValue
        {
            get
            {
                // The same widthCache test decides whether this counter is packed, counted and
                // read.
                if (this.widthCache < 128)
                {
                    return true;
                }
                return false;
            }
        }

        public override TekLeafAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // Any leaf other than RxFrame128To255 throws, and this one is accepted without
                // being stored.
                if (value != TekLeafAttribute.RxFrame128To255)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from RxFrame128To255");
                }
            }
        }

        public bool Equals(TekAttributeValueRxFrame128To255 other)
        {
            if (other == null)
            {
                return false;
            }
            if (base.Equals(other) && this.Value.Equals(other.Value))
            {
                return (this.HasValue == other.HasValue);
            }
            return false;
        }

        public override bool Equals(TekAttributeValueBase other)
        {
            return (((other != null) && typeof(TekAttributeValueRxFrame128To255).IsAssignableFrom(other.GetType())) && this.Equals((TekAttributeValueRxFrame128To255)other));
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            if (this.HasValue)
            {
                // Writes the 8-byte counter after the base output only when HasValue is true.
                writer.Write(this.Value);
            }
        }

        public TekAttributeValueRxFrame128To255 CloneSpecific()
        {
            TekAttributeValueRxFrame128To255 rxframe = new TekAttributeValueRxFrame128To255();
            rxframe.Value = this.Value;
            return rxframe;
        }

        protected override int GetSpecificByteLength()
        {
            int num = 0;
            if (this.HasValue)
            {
                num += 0x40;
            }
            // 0x40 / 8 gives 8 bytes with the value present and 0 without it.
            return (num / 8);
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if (this.HasValue)
                {
                    // Reads the counter only when HasValue is true; leftover bytes then go to
                    // unparsedBytes below.
                    this.Value = reader.ReadUInt64();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Value");
            }
            // The rest of the stream is kept unparsed, so trailing bytes survive the read.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }

    internal class TekAttributeValueRxFrame128To255Descriptor : StructureDescriptor<TekAttributeValueRxFrame128To255>
    {
        public TekAttributeValueRxFrame128To255Descriptor()
            : base("TekAttributeValueRxFrame128To255", "Tek Attribute Value Rx Frame 128 To 255", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            IFieldDescriptor[] tds = new IFieldDescriptor[1];
            tds[0] = new TekAttributeValueRxFrame128To255_ValueFieldDescriptor();
            return tds;
        }
    }

    internal class TekAttributeValueRxFrame128To255_ValueFieldDescriptor : FieldDescriptor<ulong, TekAttributeValueRxFrame128To255>
    {
        public TekAttributeValueRxFrame128To255_ValueFieldDescriptor()
            : base("Value", "Value", "")
        {
        }

        public override ulong GetValue(TekAttributeValueRxFrame128To255 parent)
        {
            return parent.Value;
        }

        public override void SetValue(TekAttributeValueRxFrame128To255 parent, ulong value)
        {
            parent.Value = value;
        }


        /// <summary>
        /// Reports whether this instance carries its counter, using the same widthCache test.
        /// </summary>
        public override bool GetHasValue(TekAttributeValueRxFrame128To255 parent)
        {
            return parent.HasValue;
        }
    }

    /// <summary>
    /// Byte enum descriptor with two consecutive entries, 0 and 1; it passes false to its base like
    /// the other plain enums in this file.
    /// </summary>
    internal class TelbezoVoiceFaxModemControlModeDescriptor : EnumDescriptor<TelbezoVoiceFaxModemControlMode, byte>
    {
        public TelbezoVoiceFaxModemControlModeDescriptor()
            : base("TelbezoVoiceFaxModemControlMode", "TELBEZO Voice/Fax Modem Control Mode", "TELBEZO 2.1 Voice/Fax Modem Control Mode", Categories.Misc, false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            EnumEntryDescriptor<byte>[] tds = new EnumEntryDescriptor<byte>[2];
            tds[0] = new EnumEntryDescriptor<byte>("Negotiation", "Negotiation", "Negotiation Mode", 0);
            tds[1] = new EnumEntryDescriptor<byte>("AutoBvd", "Auto BVD", "Auto BVD", 1);
            return tds;
        }
    }
}
