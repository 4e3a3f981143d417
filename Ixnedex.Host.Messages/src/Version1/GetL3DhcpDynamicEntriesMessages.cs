/*
 * Defines the response to a request for the OLT's L3 DHCP dynamic entries, plus the metadata that
 * describes it. The message holds a target logical link, a reserved 16-bit word and a bounded list
 * of entries. Pack writes these in order, with a two-byte entry count placed before the entries.
 * Unpack reads them back in that same order and wraps any failure with the name of the field that
 * failed. The descriptor ties the request type and this response to message ID 174. Its field
 * descriptors read and write the message properties by name, with Target serving as the ID field
 * shared by both request and response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.ScalarFields;
using Ixnedex.Host.Messages.Version1.BasicFields;
using Ixnedex.Host.Messages.Version1.CompositeFields;
using Ixnedex.Host.Messages.Version1.ListFields;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    #region message class
    /// <summary>Get OLT L3 dynamic entries.</summary>
    public class GetL3DhcpDynamicEntriesResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetL3DhcpDynamicEntriesResponse> {
        private LogLink target;
        /// <summary>Target OLT logical link.</summary>
        public LogLink Target {
            get { return target; }

            set {
                // Returning early when the value already equals the current one means no
                // PropertyChanged event is raised for a no-op assignment.
                if (value == Target) return;
                if (value == null) throw new ArgumentNullException();
                target = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Target"));
            }
        }

        private UInt16 reserved;
        /// <summary>Reserved -- do not use.</summary>
        public UInt16 Reserved {
            get { return reserved; }
            set {
                if (value == Reserved) return;
                reserved = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>Number of elements in Entries.</summary>
        public UInt16 EntriesCount {
            // The count is derived from the list rather than stored, so it stays in step with
            // Entries; Pack writes it as the two-byte prefix before the entries.
            get { return (UInt16)Entries.Count; }
        }

        private BoundedList<OltL3EntryData> entries;
        /// <summary>Dynamic entries.</summary>
        public BoundedList<OltL3EntryData> Entries {
            get { return entries; }

            set {
                if (value == Entries) return;
                if (value == null) throw new ArgumentNullException();
                // A replacement list must keep the same minimum and maximum as the current one, so
                // the bounds set when the message was constructed are preserved across
                // assignments.
                if ((value.MinimumEntries != entries.MinimumEntries) || (value.MaximumEntries != entries.MaximumEntries)) {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                entries = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Entries"));
            }
        }


        /// <summary>Message ID.</summary>
        UInt16 IMessagePart.MessageID { get { return 174; } }

        /// <summary>Create a new message object that contains the default values for all of its message fields.</summary>
        public GetL3DhcpDynamicEntriesResponse()
            :base() {
            // The backing fields are set directly rather than through the setters, so construction
            // raises no PropertyChanged events. This order also matters because the Entries setter
            // reads entries.MinimumEntries, so entries must exist before any Entries assignment.
            target = new LogLink();
            reserved = 0;
            entries = new BoundedList<OltL3EntryData>();
        }

        /// <summary>Check equality of two messages.</summary>
        public Boolean Equals(GetL3DhcpDynamicEntriesResponse other) {
            if (other == null) { return false; }
            // Entries is compared by contents through EntriesEqual rather than by reference, so
            // two separately unpacked messages with the same entries are equal.
            if (Target.Equals(other.Target) == false) { return false; }
            if (Reserved.Equals(other.Reserved) == false) { return false; }
            if (!Entries.EntriesEqual(other.Entries)) { return false; }
            return true;
        }


        /// <summary>Write the contents of the message to a byte stream.</summary>
        public override void Pack(BinaryWriter writer) {
            // Wire layout is Target, then Reserved and the count as two-byte little-endian values
            // (BinaryWriter's byte order), then each entry packed in list order.
            Target.Pack(writer);
            writer.Write(Reserved);
            writer.Write(EntriesCount);
            for (int i = 0; i < Entries.Count; i++) {
                Entries[i].Pack(writer);
            }
        }

        /// <summary>Read the contents of the message from a byte stream.</summary>
        /// <exception cref="MessageUnpackException">Thrown if the message could not be read from the byte stream.</exception>
        public override void Unpack(BinaryReader reader) {
            try {
                // Target is unpacked into the existing LogLink instance; the inner failure path is
                // kept and prefixed with "Target".
                Target.Unpack(reader);
            } catch (MessageUnpackException exc) {
                throw new MessageUnpackException("Target", exc.FailurePath);
            }

            try {
                // Any reader exception, such as reaching the end of the stream, is turned into a
                // MessageUnpackException that names the field.
                Reserved = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("Reserved");
            }

            UInt16 entriesCount = 0;
            try {
                // The count is read into a local because EntriesCount has no setter and only
                // reflects the list's current size.
                entriesCount = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("EntriesCount");
            }
            try {
                // Clearing first makes Unpack replace the list rather than append to it. With a
                // count of 3, three entries are unpacked and added, and the loop ends once
                // Entries.Count reaches 3. If one entry fails, the entries already added stay in
                // the list. Only MessageUnpackException is wrapped here.
                Entries.Clear();
                while(Entries.Count < entriesCount) {
                    var tmp = new OltL3EntryData();
                    tmp.Unpack(reader);
                    Entries.Add(tmp);
                }
            } catch (MessageUnpackException exc) {
                throw new MessageUnpackException("Entries", exc.FailurePath);
            }
        }


        /// <summary>Get the byte length of this message.</summary>
        public virtual Int32 GetByteLength() {
            // The total is a fixed 10 bytes for Target, 2 for Reserved, 2 for the count, and 20
            // per entry. For example, 3 entries give 10 + 2 + 2 + 60 = 74.
            Int32 length = 0;
            length += 10; // Target
            length += sizeof(UInt16); // Reserved
            length += sizeof(UInt16); // EntriesCount
            length += sizeof(byte) * 20 * Entries.Count; // Entries
            return length;
        }

        #region Cloning

        /// <summary>Clone this object.</summary>
        public GetL3DhcpDynamicEntriesResponse Clone() {
            // The clone starts from a fresh default message and then assigns values through the
            // setters. The cloned list must therefore have the same bounds as the default list, or
            // the Entries setter throws.
            GetL3DhcpDynamicEntriesResponse cloned = new GetL3DhcpDynamicEntriesResponse();
            cloned.Target = this.Target.Clone();
            cloned.Reserved = this.Reserved;
            cloned.Entries = this.Entries.Clone();
            return cloned;
        }
        /// <summary>Clone this object.</summary>
        Object ICloneable.Clone() { return this.Clone(); }

        #endregion // Cloning
    }
    #endregion // message class

    #region descriptor class
    /// <summary>Metadata for GetL3DhcpDynamicEntries</summary>
    class GetL3DhcpDynamicEntriesDescriptor : MessageDescriptor {
        /// <summary>
        /// The ID passed here, 174, matches the MessageID returned by the response class.
        /// </summary>
        public GetL3DhcpDynamicEntriesDescriptor()
            :base(typeof(GetL3DhcpDynamicEntriesRequest),
                  typeof(GetL3DhcpDynamicEntriesResponse),
                  (ushort)174,
                  "GetL3DhcpDynamicEntries",
                  "L3 Get DHCP Dynamic Entries",
                  "Get OLT L3 dynamic entries",
                  Categories.Layer3) { }

        /// <summary>
        /// The empty array means no conversion from this request to another message type is
        /// offered.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                var converters = new IMessageConverter[] {
                };
                return converters;
            }
        }

        /// <summary>
        /// Likewise, the response has no converters to other message types.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                var converters = new IMessageConverter[] {
                };
                return converters;
            }
        }



        /// <summary>
        /// Fields are listed in the same order that Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
                var fields = new IFieldDescriptor[] {
                    new GetL3DhcpDynamicEntries_IDField_TargetFieldDescriptor(),
                    new GetL3DhcpDynamicEntries_Response_ReservedFieldDescriptor(),
                    new GetL3DhcpDynamicEntries_Response_EntriesCountFieldDescriptor(),
                    new GetL3DhcpDynamicEntries_Response_EntriesFieldDescriptor(),
                };
                return fields;
        }

        /// <summary>
        /// Target is the only ID field; it identifies which link a response belongs to.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            var fields = new IFieldDescriptor[] {
                new GetL3DhcpDynamicEntries_IDField_TargetFieldDescriptor(),
            };
            return fields;
        }

        /// <summary>
        /// The request carries only Target.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            var fields = new IFieldDescriptor[] {
                new GetL3DhcpDynamicEntries_IDField_TargetFieldDescriptor(),
            };
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            var fields = new IFieldDescriptor[] {
                new GetL3DhcpDynamicEntries_IDField_TargetFieldDescriptor(),
                new GetL3DhcpDynamicEntries_Response_ReservedFieldDescriptor(),
                new GetL3DhcpDynamicEntries_Response_EntriesCountFieldDescriptor(),
                new GetL3DhcpDynamicEntries_Response_EntriesFieldDescriptor(),
            };
            return fields;
        }
    }
    #endregion // descriptor class

    #region basic fields
    /// <summary>
    /// Supplying get and set overloads for both request and response lets one descriptor serve the
    /// ID field on each side.
    /// </summary>
    class GetL3DhcpDynamicEntries_IDField_TargetFieldDescriptor : FieldDescriptor<LogLink, GetL3DhcpDynamicEntriesRequest, GetL3DhcpDynamicEntriesResponse> {
        public GetL3DhcpDynamicEntries_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Target OLT logical link") { }

        override public LogLink GetValue(GetL3DhcpDynamicEntriesRequest parent) { return parent.Target; }
        override public void SetValue(GetL3DhcpDynamicEntriesRequest parent, LogLink value) { parent.Target = value; }

        override public LogLink GetValue(GetL3DhcpDynamicEntriesResponse parent) { return parent.Target; }
        override public void SetValue(GetL3DhcpDynamicEntriesResponse parent, LogLink value) { parent.Target = value; }
    }

    class GetL3DhcpDynamicEntries_Response_ReservedFieldDescriptor : FieldDescriptor<UInt16, GetL3DhcpDynamicEntriesResponse> {
        public GetL3DhcpDynamicEntries_Response_ReservedFieldDescriptor()
            : base("Reserved", "Reserved", "Reserved -- do not use") { }

        override public UInt16 GetValue(GetL3DhcpDynamicEntriesResponse parent) { return parent.Reserved; }
        override public void SetValue(GetL3DhcpDynamicEntriesResponse parent, UInt16 value) { parent.Reserved = value; }
    }

    class GetL3DhcpDynamicEntries_Response_EntriesCountFieldDescriptor : FieldDescriptor<UInt16, GetL3DhcpDynamicEntriesResponse> {
        public GetL3DhcpDynamicEntries_Response_EntriesCountFieldDescriptor()
            : base("EntriesCount", "Entries Count", "Number of elements in Entries") { }

        /// <summary>
        /// The count cannot be set because it is computed from the list length, so this descriptor
        /// overrides only GetValue.
        /// </summary>
        override public Boolean CanSetValue { get { return false; } }
        override public UInt16 GetValue(GetL3DhcpDynamicEntriesResponse parent) { return parent.EntriesCount; }
    }

    class GetL3DhcpDynamicEntries_Response_EntriesFieldDescriptor : FieldDescriptor<BoundedList<OltL3EntryData>, GetL3DhcpDynamicEntriesResponse> {
        public GetL3DhcpDynamicEntries_Response_EntriesFieldDescriptor()
            : base("Entries", "Entries", "Dynamic entries") { }

        /// <summary>
        /// Links the Entries list to its count descriptor; the other three arguments are passed as
        /// null.
        /// </summary>
        override public IListFieldInfo GetListInfo() { return new ListFieldInfo<OltL3EntryData>(null, null, new GetL3DhcpDynamicEntries_Response_EntriesCountFieldDescriptor(), null); }

        override public BoundedList<OltL3EntryData> GetValue(GetL3DhcpDynamicEntriesResponse parent) { return parent.Entries; }
        /// <summary>
        /// Assigning through the Entries property means the bounds check in its setter also applies
        /// to values set via this descriptor.
        /// </summary>
        override public void SetValue(GetL3DhcpDynamicEntriesResponse parent, BoundedList<OltL3EntryData> value) { parent.Entries = value; }
    }
    #endregion // basic fields
}
