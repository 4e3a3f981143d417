/*
 * Defines message 221, which asks the device for the IGMP bandwidth in use on each IGMP FIFO
 * queue. The request carries no payload. The response carries a UInt16 count followed by that many
 * UInt32 values. TrySend passes a fresh response object to OltCommunication.Send and wraps the
 * outcome in a typed SendResult. The descriptor registers both types under ID 221 and exposes the
 * response fields for generic tools. In the Persistent namespace, GetIgmpFifoAllocationsUtil keeps
 * a connection and a copy of the list. Its TryGet sends a new request and adopts the response list
 * when the send succeeds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    /// <summary>
    /// The request has no fields, so each instance is interchangeable with any other: it packs to
    /// nothing, has length zero, and equals any non-null request.
    /// </summary>
    public class GetIgmpFifoAllocationsRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetIgmpFifoAllocationsRequest> {
        /// <summary>
        /// Message ID 221 must match the ID returned by GetIgmpFifoAllocationsResponse and the ID
        /// passed to GetIgmpFifoAllocationsDescriptor.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 221; } }
        public GetIgmpFifoAllocationsRequest() : base() {
        }

        public SendResult TrySend(OltCommunication olt) {
            // A new GetIgmpFifoAllocationsResponse is created on each send as the object that the
            // reply is read into.
            return new SendResult(olt.Send(this, new GetIgmpFifoAllocationsResponse()));
        }

        /// <summary>
        /// Send behaves like TrySend, then calls ThrowErrorExceptions on the result, so failures
        /// surface as exceptions instead of being left for the caller to inspect.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            SendResult retval = TrySend(olt);
            retval.ThrowErrorExceptions();
            return retval;
        }

        /// <summary>
        /// This overload and the int-milliseconds overload differ from the one above only in the
        /// timeout they pass through to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new GetIgmpFifoAllocationsResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            SendResult retval = TrySend(olt, timeout);
            retval.ThrowErrorExceptions();
            return retval;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new GetIgmpFifoAllocationsResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            SendResult retval = TrySend(olt, timeoutMs);
            retval.ThrowErrorExceptions();
            return retval;
        }

        /// <summary>
        /// There are no fields to compare, so any non-null request counts as equal.
        /// </summary>
        public bool Equals(GetIgmpFifoAllocationsRequest other) {
            if (other == null)
                return false;

            return true;
        }

        /// <summary>
        /// Pack and Unpack write and read nothing, which agrees with GetByteLength returning 0.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
        }

        public override void Unpack(BinaryReader reader) {
        }

        public virtual int GetByteLength() {
            int retval = 0;

            return retval;
        }

        public GetIgmpFifoAllocationsRequest Clone() {
            GetIgmpFifoAllocationsRequest retval = new GetIgmpFifoAllocationsRequest();

            return retval;
        }

        object ICloneable.Clone() {
            return Clone();
        }

        /// <summary>
        /// SendResult hides the untyped Request and Response of SendMessageResponse behind casts to
        /// this message's types; it relies on the objects passed to Send being of those types.
        /// </summary>
        public new class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result)
                : base(result) {
            }

            public new GetIgmpFifoAllocationsRequest Request { get { return (GetIgmpFifoAllocationsRequest)base.Request; } }
            public new GetIgmpFifoAllocationsResponse Response { get { return (GetIgmpFifoAllocationsResponse)base.Response; } }
        }
    }

    public class GetIgmpFifoAllocationsResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetIgmpFifoAllocationsResponse> {
        /// <summary>
        /// This field is always non-null: the constructor creates it, and the BwInUse setter
        /// rejects null.
        /// </summary>
        private BoundedList<UInt32> bwInUse;

        ushort IMessagePart.MessageID { get { return 221; } }
        public GetIgmpFifoAllocationsResponse()
            : base() {
            bwInUse = new BoundedList<UInt32>();
        }

        /// <summary>
        /// The count is derived from the list length and truncated to 16 bits, matching the
        /// two-byte count field on the wire.
        /// </summary>
        public UInt16 BwInUseCount {
            get {
                return (UInt16)BwInUse.Count;
            }
        }

        public BoundedList<UInt32> BwInUse {
            get { return bwInUse; }
            set {
                // Assigning the same list is a no-op and raises no PropertyChanged. A replacement
                // must have the same MinimumEntries and MaximumEntries as the current list, so the
                // bounds set at construction are kept.
                if (value == BwInUse) { return; }
                if (value == null) { throw new System.ArgumentNullException(); }
                if ((value.MinimumEntries != bwInUse.MinimumEntries) || (value.MaximumEntries != bwInUse.MaximumEntries)) { throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                bwInUse = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BwInUse"));
            }
        }

        public bool Equals(GetIgmpFifoAllocationsResponse other) {
            if (other == null)
                return false;

            return BwInUse.EntriesEqual(other.BwInUse);
        }

        /// <summary>
        /// Wire layout: a UInt16 count, then each UInt32 entry, all little-endian as BinaryWriter
        /// writes them. For example, entries {5, 7} become the bytes 02 00 05 00 00 00 07 00 00 00.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            // BwInUseCount
            writer.Write((UInt16)BwInUse.Count);

            // BwInUse
            for (int i = 0; i < BwInUse.Count; i++) {
                writer.Write(BwInUse[i]);
            }
        }

        public override void Unpack(BinaryReader reader) {
            // BwInUseCount
            UInt16 bwInUseCount = 0;
            try {
                // A stream too short for the count is reported as MessageUnpackException naming
                // BwInUseCount.
                bwInUseCount = reader.ReadUInt16();
            } catch (Exception ex) {
                throw new MessageUnpackException("BwInUseCount");
            }

            // BwInUse
            try {
                // The list is cleared first so unpacking replaces the old entries instead of
                // appending to them. If the stream ends early, the entries read so far remain and
                // the error names BwInUse.
                BwInUse.Clear();
                while (BwInUse.Count < bwInUseCount) {
                    var tempBwInUse = reader.ReadUInt32();
                    BwInUse.Add(tempBwInUse);
                }
            } catch (Exception ex) {
                throw new MessageUnpackException("BwInUse");
            }
        }

        /// <summary>
        /// The length is 2 bytes for the count plus 4 per entry. For example, 3 entries give 2 + 12
        /// = 14.
        /// </summary>
        public virtual int GetByteLength() {
            int retval = 0;

            // BwInUseCount
            retval += 2;

            // BwInUse
            retval += (4 * BwInUse.Count);
            return retval;
        }

        public GetIgmpFifoAllocationsResponse Clone() {
            GetIgmpFifoAllocationsResponse retval = new GetIgmpFifoAllocationsResponse();

            // The list is cloned rather than shared, so changes to the copy do not affect this
            // response.
            retval.BwInUse = BwInUse.Clone();

            return retval;
        }

        object ICloneable.Clone() {
            return Clone();
        }
    }

    #region Field Descriptors

    /// <summary>
    /// Registers the request and response types under ID 221 in the Igmp category. Because the
    /// request has no fields, the only field descriptors belong to the response.
    /// </summary>
    class GetIgmpFifoAllocationsDescriptor : MessageDescriptor {
        public GetIgmpFifoAllocationsDescriptor()
            : base(typeof(GetIgmpFifoAllocationsRequest),
            typeof(GetIgmpFifoAllocationsResponse),
            221,
            "GetIgmpFifoAllocations",
            "Get IGMP FIFO Allocations",
            "Get IGMP bandwidth in use on each IGMP FIFO queue",
            Categories.Igmp) {
        }

        /// <summary>
        /// Both converter sets are empty, so no conversions are registered for this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }

        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            IFieldDescriptor[] retval = new IFieldDescriptor[]{
                new GetIgmpFifoAllocations_Response_BwInUseCountFieldDescriptor(),
                new GetIgmpFifoAllocations_Response_BwInUseFieldDescriptor()
            };

            return retval;
        }

        /// <summary>
        /// Returns the same two fields as GetAllFields, since every field belongs to the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            IFieldDescriptor[] retval = new IFieldDescriptor[]{
                new GetIgmpFifoAllocations_Response_BwInUseCountFieldDescriptor(),
                new GetIgmpFifoAllocations_Response_BwInUseFieldDescriptor()
            };

            return retval;
        }

    }

    class GetIgmpFifoAllocations_Response_BwInUseCountFieldDescriptor : FieldDescriptor<UInt16, GetIgmpFifoAllocationsResponse> {
        public GetIgmpFifoAllocations_Response_BwInUseCountFieldDescriptor()
            : base("BwInUseCount", "Bw In Use Count", "Number of elements in Bw In Use") {
        }

        public override UInt16 GetValue(GetIgmpFifoAllocationsResponse parent) {
            return parent.BwInUseCount;
        }

        /// <summary>
        /// The count cannot be set because it is always computed from the length of BwInUse.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
    }

    class GetIgmpFifoAllocations_Response_BwInUseFieldDescriptor : FieldDescriptor<BoundedList<UInt32>, GetIgmpFifoAllocationsResponse> {
        public GetIgmpFifoAllocations_Response_BwInUseFieldDescriptor()
            : base("BwInUse", "Bw In Use", "IGMP bandwidth in use (per IGMP FIFO queue)") {
        }

        public override IListFieldInfo GetListInfo() {
            // Links the list to its count descriptor, so tools can show the element count
            // alongside the list.
            return new ListFieldInfo<UInt32>(null, null, new GetIgmpFifoAllocations_Response_BwInUseCountFieldDescriptor());
        }

        public override BoundedList<UInt32> GetValue(GetIgmpFifoAllocationsResponse parent) {
            return parent.BwInUse;
        }
        public override void SetValue(GetIgmpFifoAllocationsResponse parent, BoundedList<UInt32> value) {
            parent.BwInUse = value;
        }
    }
    #endregion // Field Descriptors
}

namespace Ixnedex.Host.Messages.Version1.Persistent {
    /// <summary>
    /// A utility class for doing Gets of the IGMP FIFO Allocations. This class
    /// maintains persistent storage for all of the properties of this message.
    /// </summary>
    public class GetIgmpFifoAllocationsUtil : PackableNotifyBase, ICloneable, IEquatable<GetIgmpFifoAllocationsUtil> {
        /// <summary>
        /// The connection may be null when the parameterless constructor is used.
        /// ReInitializeOltConnection must supply one before Get or TryGet, because sending calls
        /// Send on it.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;
        private BoundedList<UInt32> bwInUse;

        /// <summary>
        /// Create a new instance
        /// </summary>
        /// <param name="olt">OLT to communicate with</param>
        public GetIgmpFifoAllocationsUtil(OltCommunicationLib.OltCommunication olt) {
            ReInitializeOltConnection(olt);

            bwInUse = new BoundedList<UInt32>();
        }

        /// <summary>
        /// Create a new instance
        /// </summary>
        public GetIgmpFifoAllocationsUtil()
            : this(null) {
        }

        /// <summary>
        /// Number of elements in Bw In Use
        /// </summary>
        public UInt16 BwInUseCount {
            get {
                return (UInt16)BwInUse.Count;
            }
        }

        /// <summary>
        /// IGMP bandwidth in use (per IGMP FIFO queue)
        /// </summary>
        public BoundedList<UInt32> BwInUse {
            get {
                return bwInUse;
            }
            set {
                if (value == BwInUse) { return; }
                if (value == null) { throw new System.ArgumentNullException(); }
                if ((value.MinimumEntries != bwInUse.MinimumEntries) || (value.MaximumEntries != bwInUse.MaximumEntries)) { throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value"); }
                bwInUse = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BwInUse"));
            }
        }

        /// <summary>
        /// Changes the OltComm instance being used by this utility class.
        /// </summary>
        /// <param name="olt">The new OltComm instance to use.</param>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt) {
            this.olt = olt;
        }

        /// <summary>
        /// Gets the current values from the device and update this utility class
        /// to match.
        /// </summary>
        public void Get() {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Gets the current values from the device and update this utility class
        /// to match. If the send fails, no exception will be raised.
        /// </summary>
        /// <returns>The results of the send</returns>
        public GetIgmpFifoAllocationsRequest.SendResult TryGet() {
            var request = new GetIgmpFifoAllocationsRequest();
            // A new request is built on every call, and stored values change only when the send
            // succeeds. On failure they keep their previous contents and the result is returned
            // for inspection.
            var result = request.TrySend(olt);
            if (result.IsSuccess) {
                // The util takes the response's list object itself rather than a copy. The
                // setter's bounds check passes when that list was built by the same parameterless
                // constructor.
                BwInUse = result.Response.BwInUse;
            }
            return result;
        }

        public GetIgmpFifoAllocationsUtil Clone() {
            // The copy shares the same connection but gets a cloned list.
            GetIgmpFifoAllocationsUtil retval = new GetIgmpFifoAllocationsUtil(olt);

            retval.BwInUse = BwInUse.Clone();

            return retval;
        }

        object ICloneable.Clone() {
            return Clone();
        }

        /// <param name="other">Object to check against for equality.</param>
        public bool Equals(GetIgmpFifoAllocationsUtil other) {
            if (other == null)
                return false;

            return BwInUse.EntriesEqual(other.BwInUse);
        }

        /// <summary>
        /// Uses the same layout as GetIgmpFifoAllocationsResponse.Pack: a UInt16 count followed by
        /// each UInt32 entry.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            // BwInUseCount
            writer.Write(BwInUseCount);

            // BwInUse
            for (int i = 0; i < BwInUse.Count; i++) {
                writer.Write(BwInUse[i]);
            }
        }

        /// <summary>
        /// Mirrors the response's Unpack: it clears the list, reads the count, then reads that many
        /// entries, and reports failures by field name.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            // BwInUseCount
            UInt16 bwInUseCount = 0;
            try {
                bwInUseCount = reader.ReadUInt16();
            } catch (Exception) {
                throw new MessageUnpackException("BwInUseCount");
            }

            // BwInUse
            try {
                BwInUse.Clear();
                while (BwInUse.Count < bwInUseCount) {
                    var tempBwInUse = reader.ReadUInt32();
                    BwInUse.Add(tempBwInUse);
                }
            } catch (Exception) {
                throw new MessageUnpackException("BwInUse");
            }
        }
    }
}
