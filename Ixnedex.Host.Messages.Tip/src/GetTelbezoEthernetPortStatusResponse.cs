/*
 * Carries the status of one ONU Ethernet port: a port label, four on/off flags, and two lists of
 * auto-negotiation capability values. Pack writes these values to a binary stream in a fixed
 * order, with each list preceded by a one-byte count. Unpack reads them back in the same order
 * into the objects this instance already holds, and GetByteLength predicts the size that Pack
 * writes. The nested descriptor pairs this response with GetTelbezoEthernetPortStatusRequest under
 * message ID 305. It also exposes one field descriptor per value, and each one reads or writes the
 * matching property after checking the parent object's type.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    ///     Information on a TELBEZO Ethernet port.
    /// </summary>
    public sealed class GetTelbezoEthernetPortStatusResponse : PackableBase, IMessageResponse, IEquatable<GetTelbezoEthernetPortStatusResponse> {
        /// <summary>
        ///     Default Constructor
        /// </summary>
        public GetTelbezoEthernetPortStatusResponse() {
            // The label is created here so TargetPort is usable from construction on. The setter
            // refuses null, so Pack, Unpack, Equals, GetByteLength and Clone can all call into it
            // without a null check.
            targetPort = new TelbezoOnuPortLabel();
            linked = false;
            flowControlEnabled = false;
            phyEnabled = false;
            autoNegoEnabled = false;
            // These constructor arguments set the bounds that every later Abilities or Advertised
            // list must match, because both setters compare MinimumEntries and MaximumEntries with
            // the current list. The maximum of 32 is the same value the descriptor passes to
            // ListFieldInfo in GetListInfo.
            abilities = new BoundedList<TelbezoOnuAutoCaps>(-1, 32);
            advertised = new BoundedList<TelbezoOnuAutoCaps>(-1, 32);
        }

        #region Fields

        private TelbezoOnuPortLabel targetPort;
        private bool linked;
        private bool flowControlEnabled;
        private bool phyEnabled;
        private bool autoNegoEnabled;
        /// <summary>
        /// The two lists are serialized independently, each with its own count byte, so they may
        /// hold different numbers of entries.
        /// </summary>
        private BoundedList<TelbezoOnuAutoCaps> abilities;
        private BoundedList<TelbezoOnuAutoCaps> advertised;

        #endregion

        #region Properties

        /// <summary>
        ///     Target ONU port
        /// </summary>
        public TelbezoOnuPortLabel TargetPort {
            get {
                return targetPort;
            }
            set {
                // Rejecting null keeps TargetPort non-null at all times, which the serialization,
                // equality and cloning code relies on.
                if(value == null)
                    throw new ArgumentNullException();
                targetPort = value;
            }
        }

        /// <summary>
        ///     Link UP or DOWN (true implies UP)
        /// </summary>
        public bool Linked {
            get {
                return linked;
            }
            set {
                linked = value;
            }
        }

        /// <summary>
        ///     Flow control enabled
        /// </summary>
        public bool FlowControlEnabled {
            get {
                return flowControlEnabled;
            }
            set {
                flowControlEnabled = value;
            }
        }

        /// <summary>
        ///     PHY enabled
        /// </summary>
        public bool PhyEnabled {
            get {
                return phyEnabled;
            }
            set {
                phyEnabled = value;
            }
        }

        /// <summary>
        ///     Auto-negotiation enabled
        /// </summary>
        public bool AutoNegoEnabled {
            get {
                return autoNegoEnabled;
            }
            set {
                autoNegoEnabled = value;
            }
        }

        /// <summary>
        ///     Number of elements in Abilities
        /// </summary>
        public byte AbilitiesCount {
            get {
                // This byte is the length prefix that Pack writes before the Abilities entries.
                // For example, a list of three capabilities is written as the single byte 3.
                return (byte)Abilities.Count;
            }
        }

        /// <summary>
        ///     Local auto-negotiation abilities
        /// </summary>
        public BoundedList<TelbezoOnuAutoCaps> Abilities {
            get {
                return abilities;
            }
            set {
                if(value == null)
                    throw new ArgumentNullException();
                // A replacement list is rejected when its bounds differ, even if its entries are
                // acceptable. Clone assigns Abilities.Clone() through this setter, so that cloned
                // list must report the same bounds or Clone throws.
                if(value.MinimumEntries != abilities.MinimumEntries || value.MaximumEntries != abilities.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                abilities = value;
            }
        }

        /// <summary>
        ///     Number of elements in Advertised
        /// </summary>
        public byte AdvertisedCount {
            get {
                // This is the length prefix for the Advertised entries, computed from the list the
                // same way AbilitiesCount is.
                return (byte)Advertised.Count;
            }
        }

        /// <summary>
        ///     Advertised auto-negotiation abilities
        /// </summary>
        public BoundedList<TelbezoOnuAutoCaps> Advertised {
            get {
                return advertised;
            }
            set {
                if(value == null)
                    throw new ArgumentNullException();
                // This is the same bounds rule as for Abilities, enforced against the Advertised
                // list's current bounds.
                if(value.MinimumEntries != advertised.MinimumEntries || value.MaximumEntries != advertised.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                advertised = value;
            }
        }

        /// <summary>
        /// This must equal the MessageID returned by GetTelbezoEthernetPortStatusDescriptor, or the
        /// response and its descriptor no longer pair up.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 305;
            }
        }

        #endregion

        #region Equality Operations

        /// <summary>
        /// Returns false for null; otherwise compares field by field in serialization order. The
        /// lists are compared with EntriesEqual, which compares their entries through that method
        /// rather than by reference.
        /// </summary>
        public bool Equals(GetTelbezoEthernetPortStatusResponse other) {
            if(other == null) return false;
            if(!(TargetPort.Equals(other.TargetPort))) return false;
            if(!(Linked.Equals(other.Linked))) return false;
            if(!(FlowControlEnabled.Equals(other.FlowControlEnabled))) return false;
            if(!(PhyEnabled.Equals(other.PhyEnabled))) return false;
            if(!(AutoNegoEnabled.Equals(other.AutoNegoEnabled))) return false;
            if(!(Abilities.EntriesEqual(other.Abilities))) return false;
            return (Advertised.EntriesEqual(other.Advertised));
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// The wire layout is: the port label, then four flags of one byte each (BinaryWriter
        /// writes a bool as a single 0 or 1 byte), then the Abilities count byte and 2 bytes per
        /// entry, then the Advertised count byte and 2 bytes per entry. With 2 abilities and 1
        /// advertised value, that is the label plus 4 + 1 + 4 + 1 + 2 = 12 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            TargetPort.Pack(writer);
            writer.Write(Linked);
            writer.Write(FlowControlEnabled);
            writer.Write(PhyEnabled);
            writer.Write(AutoNegoEnabled);
            writer.Write(AbilitiesCount);
            for(int i1 = 0;i1 < Abilities.Count;++i1) {
                // Each capability is narrowed to UInt16 and written as two little-endian bytes,
                // and Unpack casts the UInt16 back to TelbezoOnuAutoCaps. Only the low 16 bits of
                // each value reach the stream.
                writer.Write((UInt16)Abilities[i1]);
            }
            writer.Write(AdvertisedCount);
            for(int i1 = 0;i1 < Advertised.Count;++i1) {
                writer.Write((UInt16)Advertised[i1]);
            }
        }

        /// <summary>
        /// The read order must match Pack exactly. If any field is moved in one method and not the
        /// other, every following field is read from the wrong bytes. The port label is filled in
        /// place rather than replaced.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            TargetPort.Unpack(reader);
            Linked = reader.ReadBoolean();
            FlowControlEnabled = reader.ReadBoolean();
            PhyEnabled = reader.ReadBoolean();
            AutoNegoEnabled = reader.ReadBoolean();
            // The count is read before the list is cleared. A count of 0 leaves the list empty,
            // and BinaryReader throws EndOfStreamException if the stream ends before all counted
            // entries are read.
            byte abilitiesCount = reader.ReadByte();
            // Clearing first stops entries from the default list or an earlier Unpack from being
            // kept ahead of the newly read ones.
            Abilities.Clear();
            // Each pass consumes two bytes and adds one entry, so a count of 3 reads 6 bytes.
            while(Abilities.Count < abilitiesCount) {
                var value1 = (TelbezoOnuAutoCaps)reader.ReadUInt16();
                Abilities.Add(value1);
            }
            byte advertisedCount = reader.ReadByte();
            // Advertised is cleared and refilled the same way, using its own count byte, which is
            // read after all the Abilities entries.
            Advertised.Clear();
            while(Advertised.Count < advertisedCount) {
                var value1 = (TelbezoOnuAutoCaps)reader.ReadUInt16();
                Advertised.Add(value1);
            }
        }

        /// <summary>
        /// This mirrors Pack byte for byte, so the two must be changed together. Using the example
        /// above, the total is the label length plus 4 + 1 + 2 × 2 + 1 + 1 × 2.
        /// </summary>
        public int GetByteLength() {
            int length = 0;
            length += TargetPort.GetByteLength();
            length++; // Linked
            length++; // FlowControlEnabled
            length++; // PhyEnabled
            length++; // AutoNegoEnabled
            length++; // AbilitiesCount
            // This loop is equivalent to adding 2 × Abilities.Count, matching the two-byte UInt16
            // written for each entry.
            for(int i1 = 0;i1 < Abilities.Count;++i1) length += 2;
            length++; // AdvertisedCount
            for(int i1 = 0;i1 < Advertised.Count;++i1) length += 2;
            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Builds a new instance and copies each value into it through the public setters, so the
        /// null check and list-bounds checks apply. The port label and both lists are taken from
        /// their own Clone methods rather than being assigned this instance's references.
        /// </summary>
        public GetTelbezoEthernetPortStatusResponse Clone() {
            var other = new GetTelbezoEthernetPortStatusResponse();
            other.TargetPort = TargetPort.Clone();
            other.Linked = Linked;
            other.FlowControlEnabled = FlowControlEnabled;
            other.PhyEnabled = PhyEnabled;
            other.AutoNegoEnabled = AutoNegoEnabled;
            other.Abilities = Abilities.Clone();
            other.Advertised = Advertised.Clone();
            return other;
        }

        /// <summary>
        /// The explicit ICloneable implementation forwards to the typed Clone and returns its
        /// result as object.
        /// </summary>
        object System.ICloneable.Clone() {
            return Clone();
        }

        #endregion
    }

    /// <summary>
    /// This descriptor pairs GetTelbezoEthernetPortStatusRequest with this response under MessageID
    /// 305, and lists the fields for display and editing.
    /// </summary>
    internal sealed class GetTelbezoEthernetPortStatusDescriptor : MessageDescriptor {
        #region IMessageDescriptor Members

        /// <summary>
        /// RequestType and ResponseType let the message framework pair the request class with this
        /// response class under one message ID.
        /// </summary>
        public override Type RequestType {
            get {
                return typeof(GetTelbezoEthernetPortStatusRequest);
            }
        }

        public override Type ResponseType {
            get {
                return typeof(GetTelbezoEthernetPortStatusResponse);
            }
        }

        /// <summary>
        /// This must stay equal to the MessageID that the response class returns.
        /// </summary>
        public override ushort MessageID {
            get {
                return 305;
            }
        }

        public override string ShortName {
            get {
                return "GetTelbezoEthernetPortStatus";
            }
        }

        public override string LongName {
            get {
                return "TELBEZO Get Ethernet Port Status";
            }
        }

        public override string Description {
            get {
                return "Get the status of an ONU ethernet port";
            }
        }

        public override ICategory Category {
            get {
                return Categories.Telbezo;
            }
        }

        /// <summary>
        /// Empty arrays mean no converters are offered for requests or responses of this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {};
            }
        }

        /// <summary>
        /// Lists the fields in the same order that Pack writes them, with each count placed just
        /// before its list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new TargetPortIDFieldDescriptor(),
                new LinkedResponseFieldDescriptor(),
                new FlowControlEnabledResponseFieldDescriptor(),
                new PhyEnabledResponseFieldDescriptor(),
                new AutoNegoEnabledResponseFieldDescriptor(),
                new AbilitiesCountResponseFieldDescriptor(),
                new AbilitiesResponseFieldDescriptor(),
                new AdvertisedCountResponseFieldDescriptor(),
                new AdvertisedResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// TargetPort is the only field whose descriptor accepts both the request and the response,
        /// and it is the sole ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
                new TargetPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request side exposes only TargetPort, which is the one field the TargetPort
        /// descriptor can read from a GetTelbezoEthernetPortStatusRequest.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new TargetPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The response field list matches GetAllFields entry for entry.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new TargetPortIDFieldDescriptor(),
                new LinkedResponseFieldDescriptor(),
                new FlowControlEnabledResponseFieldDescriptor(),
                new PhyEnabledResponseFieldDescriptor(),
                new AutoNegoEnabledResponseFieldDescriptor(),
                new AbilitiesCountResponseFieldDescriptor(),
                new AbilitiesResponseFieldDescriptor(),
                new AdvertisedCountResponseFieldDescriptor(),
                new AdvertisedResponseFieldDescriptor(),
            };
        }

        #region #class FieldDescriptors...
        #region TargetPort

        /// <summary>
        /// Unlike the other field descriptors here, this one accepts either the request or the
        /// response as its parent. It checks each type in turn and reads or writes TargetPort on
        /// whichever one matches.
        /// </summary>
        private class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel> {
            #region IFieldDescriptor Members

            public override string ShortName {
                get {
                    return "TargetPort";
                }
            }

            public override string LongName {
                get {
                    return "Target Port";
                }
            }

            public override string Description {
                get {
                    return "Target ONU port";
                }
            }

            public override TelbezoOnuPortLabel GetValue(object parent) {
                if(parent == null) throw new ArgumentNullException("parent");
                // IsAssignableFrom on the parent's runtime type picks the branch. The request type
                // is tested first, then the response type.
                if(parent != null && typeof(GetTelbezoEthernetPortStatusRequest).IsAssignableFrom(parent.GetType())) return ((GetTelbezoEthernetPortStatusRequest)parent).TargetPort;
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoEthernetPortStatusResponse)parent).TargetPort;
                // A non-null parent of any other type ends up here and throws ArgumentException.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The value is written through the TargetPort property, so a null value is rejected by
            /// that property's setter rather than by this method.
            /// </summary>
            public override void SetValue(object parent, TelbezoOnuPortLabel value) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusRequest).IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoEthernetPortStatusRequest)parent).TargetPort = value;
                    return;
                }
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoEthernetPortStatusResponse)parent).TargetPort = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #pragma warning restore

            #endregion
        }
        #endregion

        #region Linked

        /// <summary>
        /// This descriptor and those for FlowControlEnabled, PhyEnabled and AutoNegoEnabled accept
        /// only the response as parent. A request object passed in throws ArgumentException.
        /// </summary>
        private class LinkedResponseFieldDescriptor : FieldDescriptor<Boolean> {
            #region IFieldDescriptor Members

            public override string ShortName {
                get {
                    return "Linked";
                }
            }

            public override string LongName {
                get {
                    return "Linked";
                }
            }

            public override string Description {
                get {
                    return "Link UP or DOWN (true implies UP)";
                }
            }

            public override Boolean GetValue(object parent) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoEthernetPortStatusResponse)parent).Linked;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, Boolean value) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoEthernetPortStatusResponse)parent).Linked = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #pragma warning restore

            #endregion
        }
        #endregion

        #region FlowControlEnabled

        private class FlowControlEnabledResponseFieldDescriptor : FieldDescriptor<Boolean> {
            #region IFieldDescriptor Members

            public override string ShortName {
                get {
                    return "FlowControlEnabled";
                }
            }

            public override string LongName {
                get {
                    return "Flow Control Enabled";
                }
            }

            public override string Description {
                get {
                    return "Flow control enabled";
                }
            }

            public override Boolean GetValue(object parent) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoEthernetPortStatusResponse)parent).FlowControlEnabled;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, Boolean value) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoEthernetPortStatusResponse)parent).FlowControlEnabled = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #pragma warning restore

            #endregion
        }
        #endregion

        #region PhyEnabled

        private class PhyEnabledResponseFieldDescriptor : FieldDescriptor<Boolean> {
            #region IFieldDescriptor Members

            public override string ShortName {
                get {
                    return "PhyEnabled";
                }
            }

            public override string LongName {
                get {
                    return "Phy Enabled";
                }
            }

            public override string Description {
                get {
                    return "PHY enabled";
                }
            }

            public override Boolean GetValue(object parent) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoEthernetPortStatusResponse)parent).PhyEnabled;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, Boolean value) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoEthernetPortStatusResponse)parent).PhyEnabled = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #pragma warning restore

            #endregion
        }
        #endregion

        #region AutoNegoEnabled

        private class AutoNegoEnabledResponseFieldDescriptor : FieldDescriptor<Boolean> {
            #region IFieldDescriptor Members

            public override string ShortName {
                get {
                    return "AutoNegoEnabled";
                }
            }

            public override string LongName {
                get {
                    return "Auto Nego Enabled";
                }
            }

            public override string Description {
                get {
                    return "Auto-negotiation enabled";
                }
            }

            public override Boolean GetValue(object parent) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoEthernetPortStatusResponse)parent).AutoNegoEnabled;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, Boolean value) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoEthernetPortStatusResponse)parent).AutoNegoEnabled = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #pragma warning restore

            #endregion
        }
        #endregion

        #region AbilitiesCount

        private class AbilitiesCountResponseFieldDescriptor : FieldDescriptor<Byte> {
            #region IFieldDescriptor Members

            public override string ShortName {
                get {
                    return "AbilitiesCount";
                }
            }

            public override string LongName {
                get {
                    return "Abilities Count";
                }
            }

            public override string Description {
                get {
                    return "Number of elements in Abilities";
                }
            }

            /// <summary>
            /// Returning false marks the count as read-only, because it is derived from the
            /// Abilities list. No SetValue override is provided, and the count changes only when
            /// the list changes.
            /// </summary>
            public override bool CanSetValue {
                get {
                    return false;
                }
            }

            public override Byte GetValue(object parent) {
                if(parent == null) throw new ArgumentNullException("parent");
                // The value returned is the byte count from the response's AbilitiesCount
                // property.
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoEthernetPortStatusResponse)parent).AbilitiesCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #pragma warning restore

            #endregion
        }
        #endregion

        #region Abilities

        private class AbilitiesResponseFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuAutoCaps>> {
            #region IFieldDescriptor Members

            public override string ShortName {
                get {
                    return "Abilities";
                }
            }

            public override string LongName {
                get {
                    return "Abilities";
                }
            }

            public override string Description {
                get {
                    return "Local auto-negotiation abilities";
                }
            }

            /// <summary>
            /// Each call builds new list metadata, with 32 passed to ListFieldInfo and a fresh
            /// instance of this descriptor supplied as its third argument.
            /// </summary>
            public override IListFieldInfo GetListInfo() {
                return new ListFieldInfo<TelbezoOnuAutoCaps>(null, 32, new AbilitiesResponseFieldDescriptor(), null);
            }

            public override BoundedList<TelbezoOnuAutoCaps> GetValue(object parent) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoEthernetPortStatusResponse)parent).Abilities;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The value is written through the Abilities property, so a list whose bounds differ
            /// from the current list's bounds throws ArgumentException here.
            /// </summary>
            public override void SetValue(object parent, BoundedList<TelbezoOnuAutoCaps> value) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoEthernetPortStatusResponse)parent).Abilities = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #pragma warning restore

            #endregion
        }
        #endregion

        #region AdvertisedCount

        private class AdvertisedCountResponseFieldDescriptor : FieldDescriptor<Byte> {
            #region IFieldDescriptor Members

            public override string ShortName {
                get {
                    return "AdvertisedCount";
                }
            }

            public override string LongName {
                get {
                    return "Advertised Count";
                }
            }

            public override string Description {
                get {
                    return "Number of elements in Advertised";
                }
            }

            /// <summary>
            /// The Advertised count is read-only for the same reason: it is computed from the
            /// Advertised list.
            /// </summary>
            public override bool CanSetValue {
                get {
                    return false;
                }
            }

            public override Byte GetValue(object parent) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoEthernetPortStatusResponse)parent).AdvertisedCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #pragma warning restore

            #endregion
        }
        #endregion

        #region Advertised

        private class AdvertisedResponseFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuAutoCaps>> {
            #region IFieldDescriptor Members

            public override string ShortName {
                get {
                    return "Advertised";
                }
            }

            public override string LongName {
                get {
                    return "Advertised";
                }
            }

            public override string Description {
                get {
                    return "Advertised auto-negotiation abilities";
                }
            }

            /// <summary>
            /// This mirrors the Abilities list metadata: ListFieldInfo receives 32 and a fresh
            /// AdvertisedResponseFieldDescriptor.
            /// </summary>
            public override IListFieldInfo GetListInfo() {
                return new ListFieldInfo<TelbezoOnuAutoCaps>(null, 32, new AdvertisedResponseFieldDescriptor(), null);
            }

            public override BoundedList<TelbezoOnuAutoCaps> GetValue(object parent) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoEthernetPortStatusResponse)parent).Advertised;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The value is written through the Advertised property, which rejects null and any
            /// list with bounds different from the current list's.
            /// </summary>
            public override void SetValue(object parent, BoundedList<TelbezoOnuAutoCaps> value) {
                if(parent == null) throw new ArgumentNullException("parent");
                if(parent != null && typeof(GetTelbezoEthernetPortStatusResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetTelbezoEthernetPortStatusResponse)parent).Advertised = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            #pragma warning restore

            #endregion
        }
        #endregion

        #endregion
        #endregion
    }
}
