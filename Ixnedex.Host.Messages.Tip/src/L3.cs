/*
 * Defines the wire messages for reading an OLT's layer-3 dynamic and static entry tables and for
 * clearing its dynamic entries. Each request, response and descriptor carries a message ID: 174
 * for get dynamic, 175 for delete dynamic and 176 for get static. Each message class serializes
 * itself with Pack and Unpack in a fixed field order, reports a matching size from GetByteLength,
 * compares fields in Equals and copies itself in Clone. Request classes have Send overloads that
 * give the request and an empty response of the expected type to an OltCommunication. They wrap
 * the outcome in a SendResult, which rejects a successful reply whose Target differs from the
 * request's. Descriptor classes publish names, category, message types and per-field getters and
 * setters, so code working through IFieldDescriptor can read and write fields without naming the
 * concrete message class.
 */
using System;
using System.IO;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Tip
{
    #region Messages

    #region GetL3DynamicEntriesResponse message
    /// <summary>
    /// Reply to message 174 carrying the target link, a reserved UInt16 and the list of dynamic L3
    /// entries. On the wire it is Target, then Reserved, then a two-byte entry count, then each
    /// entry in list order.
    /// </summary>
    public sealed class GetL3DynamicEntriesResponse : PackableBase, IMessageResponse, IEquatable<GetL3DynamicEntriesResponse>
    {
        /// <summary>
        /// Never null: the constructor creates one and the setter rejects null, so Pack, Unpack,
        /// Equals and Clone dereference it without checks.
        /// </summary>
        private MacAddress target;
        private UInt16 reserved;
        /// <summary>
        /// The MinimumEntries and MaximumEntries of the list created by the constructor are the
        /// bounds that every replacement list must match in the Entries setter.
        /// </summary>
        private BoundedList<OltL3EntryData> entries;

        /// <summary>
        /// Starts with an empty MacAddress, zero Reserved and an empty list, so a fresh instance
        /// can be handed to Unpack and filled in place.
        /// </summary>
        public GetL3DynamicEntriesResponse()
        {
            target = new MacAddress();
            reserved = 0;
            entries = new BoundedList<OltL3EntryData>();
        }

        #region Public members
        /// <summary>
        /// Target OLT logical link.
        /// </summary>
        public MacAddress Target
        {
            get
            {
                return target;
            }

            set
            {
                // Rejecting null keeps the non-null guarantee that the rest of the class relies
                // on.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                target = value;
            }
        }

        /// <summary>
        /// Reserved -- do not use.
        /// </summary>
        public UInt16 Reserved
        {
            get
            {
                return reserved;
            }

            set
            {
                reserved = value;
            }
        }

        /// <summary>
        /// Number of elements in Entries.
        /// </summary>
        public UInt16 EntriesCount
        {
            // Derived from the list instead of stored, so it cannot drift from Entries. The cast
            // narrows the count to UInt16 to fit the two-byte count field that Pack writes.
            get { return (UInt16)this.Entries.Count; }
        }

        /// <summary>
        /// Dynamic entries.
        /// </summary>
        public BoundedList<OltL3EntryData> Entries
        {
            get
            {
                return entries;
            }

            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                // Only a list with the same bounds as the current one is accepted, so a
                // replacement cannot change the entry limits. Clone depends on Entries.Clone
                // producing a list with matching bounds.
                if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                entries = value;
            }
        }
        #endregion

        #region IMessagePart interface implementation
        /// <summary>
        /// Explicit implementation returning 174, the same value
        /// GetL3DynamicEntriesDescriptor.MessageID returns, which links this response to that
        /// descriptor.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 174; }
        }
        #endregion

        #region IEquatable<GetL3DynamicEntriesResponse> interface implementation
        /// <summary>
        /// Compares Target, Reserved and the entry lists, the lists through EntriesEqual. The
        /// non-short-circuit &amp;= evaluates all three comparisons even after an earlier one
        /// fails. A null argument returns false.
        /// </summary>
        public bool Equals(GetL3DynamicEntriesResponse other)
        {
            bool partsEqual;
            if (other == null)
                return false;

            partsEqual = Target.Equals(other.Target);
            partsEqual &= Reserved.Equals(other.Reserved);
            partsEqual &= Entries.EntriesEqual(other.Entries);
            return partsEqual;
        }

        #endregion

        #region IBytePackable implementation
        /// <summary>
        /// Writes the fields in wire order, with BinaryWriter writing each UInt16 as two
        /// little-endian bytes. The count comes from EntriesCount, so it equals the number of
        /// entries the loop then writes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            writer.Write(Reserved);
            writer.Write(EntriesCount);
            foreach (var x in Entries)
                x.Pack(writer);

        }

        /// <summary>
        /// Reads the fields in the same order Pack writes them. Changing the order in one method
        /// without the other shifts and corrupts every following field.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {

            Target.Unpack(reader);
            Reserved = reader.ReadUInt16();
            var entriesTempUInt16 = reader.ReadUInt16();
            // Clearing the existing list, instead of assigning a new one, keeps its bounds and
            // drops any entries left from an earlier use of this instance.
            Entries.Clear();
            // Reads as many entries as the count read just before. A count of 0 skips the loop and
            // leaves the list empty. A count of 3 runs three passes, each unpacking one new
            // OltL3EntryData from the stream and appending it.
            while (Entries.Count < entriesTempUInt16)
            {
                var @new = new OltL3EntryData();
                @new.Unpack(reader);
                Entries.Add(@new);
            }
        }
        #endregion

        #region IHasByteLength implementation
        /// <summary>
        /// Sums the fixed header and each entry's own reported length. The total has to agree with
        /// what Pack writes for the same object.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            // Six bytes for Target.
            length += 6;
            // Two bytes for Reserved.
            length += 2;
            // Two bytes for the entry count.
            length += 2;
            // For example, if two entries each report 8 bytes the total is 6 + 2 + 2 + 16 = 26.
            // With no entries the result is 10.
            length += Entries.Sum(x => x.GetByteLength());

            return length;
        }
        #endregion

        #region ICloneable implementation
        /// <summary>
        /// Assigns through the property setters, so the cloned Target must be non-null and the
        /// cloned list must have the same bounds as a default list, or a setter throws. Target and
        /// Entries are copied with their own Clone methods, not by sharing the references.
        /// </summary>
        public GetL3DynamicEntriesResponse Clone()
        {
            var clone = new GetL3DynamicEntriesResponse();
            clone.Target = Target.Clone();
            clone.Reserved = Reserved;
            clone.Entries = Entries.Clone();
            return clone;
        }

        /// <summary>
        /// The untyped ICloneable form forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

    }
    #endregion
    #endregion

    #region Message descriptors

    #region GetL3DynamicEntriesDescriptor message descriptor
    /// <summary>
    /// Metadata for message 174. It ties the request and response types to the ID, names and the
    /// Layer3 category, and exposes field accessors so the message can be read and edited through
    /// IFieldDescriptor.
    /// </summary>
    internal sealed class GetL3DynamicEntriesDescriptor : MessageDescriptor
    {
        #region Overrides
        public override Type RequestType
        {
            get { return typeof(GetL3DynamicEntriesRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetL3DynamicEntriesResponse); }
        }

        public override UInt16 MessageID
        {
            // Must equal the MessageID that both message classes report, here 174.
            get { return 174; }
        }

        public override string ShortName
        {
            get { return "GetL3DynamicEntries"; }
        }

        public override string LongName
        {
            get { return "L3 Get Dynamic Entries"; }
        }

        public override string Description
        {
            get { return "Get OLT L3 dynamic entries"; }
        }

        public override ICategory Category
        {
            get { return Categories.Layer3; }
        }

        /// <summary>
        /// No converters are supplied. An empty array is returned, not null, so callers can
        /// enumerate it directly.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
				{
				};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
				{
				};
            }
        }

        /// <summary>
        /// Lists the fields in the same order the response's Pack writes them. Each call builds new
        /// descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
				{
					new TargetIDFieldDescriptor(),
					new ReservedResponseFieldDescriptor(),
					new EntriesCountResponseFieldDescriptor(),
					new EntriesResponseFieldDescriptor(),
				};
        }

        /// <summary>
        /// Target is the only ID field, the same field the SendResult classes in this file compare
        /// between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
				{
					new TargetIDFieldDescriptor(),
				};
        }

        /// <summary>
        /// The request carries only Target, so only its descriptor is listed. The response lists
        /// all four fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
				{
					new TargetIDFieldDescriptor(),
				};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
				{
					new TargetIDFieldDescriptor(),
					new ReservedResponseFieldDescriptor(),
					new EntriesCountResponseFieldDescriptor(),
					new EntriesResponseFieldDescriptor(),
				};
        }
        #endregion

        #region TargetFieldDescriptor descriptor
        /// <summary>
        /// Accessor for Target shared by the request and response types, since both carry that
        /// field. A null parent throws ArgumentNullException, and any other parent type throws
        /// ArgumentException.
        /// </summary>
        private sealed class TargetIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "Target"; } }
            public override string LongName { get { return "Target"; } }
            public override string Description { get { return "Target OLT logical link"; } }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                // The type checks run in turn, and a parent matching neither falls through to the
                // exception.
                if (parent is GetL3DynamicEntriesRequest)
                    return ((GetL3DynamicEntriesRequest)parent).Target;
                if (parent is GetL3DynamicEntriesResponse)
                    return ((GetL3DynamicEntriesResponse)parent).Target;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the message's Target property, so a null value is rejected there
            /// with ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetL3DynamicEntriesRequest)
                {
                    ((GetL3DynamicEntriesRequest)parent).Target = value;
                    return;
                }
                if (parent is GetL3DynamicEntriesResponse)
                {
                    ((GetL3DynamicEntriesResponse)parent).Target = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion

        #region ReservedFieldDescriptor descriptor
        /// <summary>
        /// Reserved exists only on the response, so that is the only parent type accepted.
        /// </summary>
        private sealed class ReservedResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "Reserved"; } }
            public override string LongName { get { return "Reserved"; } }
            public override string Description { get { return "Reserved -- do not use"; } }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetL3DynamicEntriesResponse)
                    return ((GetL3DynamicEntriesResponse)parent).Reserved;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetL3DynamicEntriesResponse)
                {
                    ((GetL3DynamicEntriesResponse)parent).Reserved = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion

        #region EntriesCountFieldDescriptor descriptor
        /// <summary>
        /// Read-only accessor. CanSetValue is false and no SetValue override is given, because the
        /// count is derived from the Entries list and cannot be set on its own.
        /// </summary>
        private sealed class EntriesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "EntriesCount"; } }
            public override string LongName { get { return "Entries Count"; } }
            public override string Description { get { return "Number of elements in Entries"; } }
            public override bool CanSetValue { get { return false; } }

            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetL3DynamicEntriesResponse)
                    return ((GetL3DynamicEntriesResponse)parent).EntriesCount;
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion

        #region EntriesFieldDescriptor descriptor
        /// <summary>
        /// Accessor for the response's entry list, typed to the same BoundedList the message holds.
        /// </summary>
        private sealed class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<OltL3EntryData>>
        {
            public override string ShortName { get { return "Entries"; } }
            public override string LongName { get { return "Entries"; } }
            public override string Description { get { return "Dynamic entries"; } }

            /// <summary>
            /// Describes the list field, passing a new EntriesResponseFieldDescriptor and null for
            /// the other three arguments.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<OltL3EntryData>(null, null, new EntriesResponseFieldDescriptor(), null);
            }

            public override BoundedList<OltL3EntryData> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetL3DynamicEntriesResponse)
                    return ((GetL3DynamicEntriesResponse)parent).Entries;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Goes through the Entries setter, so a null list or a list with different bounds
            /// throws there.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OltL3EntryData> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is GetL3DynamicEntriesResponse)
                {
                    ((GetL3DynamicEntriesResponse)parent).Entries = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }
    #endregion

    #region DeleteL3DynamicEntriesRequest message
    /// <summary>
    /// Request 175 asking the OLT to clear its dynamic L3 entries for the given target. Its whole
    /// wire form is the Target address.
    /// </summary>
    public sealed class DeleteL3DynamicEntriesRequest : PackableBase, IMessageRequest, IEquatable<DeleteL3DynamicEntriesRequest>
    {
        private MacAddress target;

        public DeleteL3DynamicEntriesRequest()
        {
            target = new MacAddress();
        }
        /// <summary>
        /// Assigning through the property after the default constructor runs means a null target
        /// throws ArgumentNullException, not a silently stored null.
        /// </summary>
        public DeleteL3DynamicEntriesRequest(MacAddress target)
            : this()
        {
            this.Target = target;
        }

        #region Public members
        /// <summary>
        /// Target OLT logical link.
        /// </summary>
        public MacAddress Target
        {
            get
            {
                return target;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                target = value;
            }
        }

        #region Send result
        /// <summary>
        /// Convenience class that holds the results of a Send operation for this messsage.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Wraps the framework's result. On success only, it checks that the reply's Target
            /// equals the request's and throws IDFieldMismatchException showing both values if they
            /// differ. The IsSuccess guard keeps the check from touching a response that may be
            /// null after a failure.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) :
                base(result)
            {
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
            }

            /// <summary>
            /// Returns the original request message.
            /// </summary>
            public new DeleteL3DynamicEntriesRequest Request
            {
                get
                {
                    // Send builds its results from this request type, so the cast holds for
                    // results created here.
                    return (DeleteL3DynamicEntriesRequest)base.Request;
                }
            }

            /// <summary>
            /// Returns the response message.
            /// </summary>
            /// <remarks> May return null if the send result was not a success</remarks>
            public new DeleteL3DynamicEntriesResponse Response
            {
                get
                {
                    // Send supplies a DeleteL3DynamicEntriesResponse to the exchange, so this cast
                    // matches the results it creates.
                    return (DeleteL3DynamicEntriesResponse)base.Response;
                }
            }
        }
        #endregion

        /// <summary>
        /// Sends the message to the OLT using the specified OLT communication interface instance.
        /// </summary>
        /// <param name="olt">The OltCommnication object to use for the message exchange.</param>
        /// <returns>A SendResult object containing the results of the transaction.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Passes the request and a new, empty response of the expected type to the
            // OltCommunication, then wraps the outcome. The wrapping may throw
            // IDFieldMismatchException from the SendResult constructor.
            return new SendResult(olt.Send(this, new DeleteL3DynamicEntriesResponse()));
        }

        /// <summary>
        /// Sends the message to the OLT using the specified OLT communication interface instance.
        /// </summary>
        /// <param name="olt">The OltCommnication object to use for the message exchange.</param>
        /// <param name="timeout">The time to wait for message exchange completion.</param>
        /// <returns>A SendResult object containing the results of the transaction.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Same exchange as the single-argument overload, with a TimeSpan limit on how long to
            // wait.
            return new SendResult(olt.Send(this, new DeleteL3DynamicEntriesResponse(), timeout));
        }

        /// <summary>
        /// Sends the message to the OLT using the specified OLT communication interface instance.
        /// </summary>
        /// <param name="olt">The OltCommnication object to use for the message exchange.</param>
        /// <param name="timeoutMs">The time to wait for message exchange completion.</param>
        /// <returns>A SendResult object containing the results of the transaction.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Same exchange with the limit given in milliseconds.
            return new SendResult(olt.Send(this, new DeleteL3DynamicEntriesResponse(), timeoutMs));
        }



        #endregion

        #region IMessagePart interface implementation
        UInt16 IMessagePart.MessageID
        {
            // 175, matching the response class and DeleteL3DynamicEntriesDescriptor.
            get { return 175; }
        }
        #endregion

        #region IEquatable<DeleteL3DynamicEntriesRequest> interface implementation
        /// <summary>
        /// Two requests are equal exactly when their targets are equal. Null returns false.
        /// </summary>
        public bool Equals(DeleteL3DynamicEntriesRequest other)
        {
            bool partsEqual;
            if (other == null)
                return false;

            partsEqual = Target.Equals(other.Target);
            return partsEqual;
        }

        #endregion

        #region IBytePackable implementation
        /// <summary>
        /// Target is the only field, so packing is handed entirely to it.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);

        }

        /// <summary>
        /// Reads into the existing Target object in place instead of replacing it.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {

            Target.Unpack(reader);

        }
        #endregion

        #region IHasByteLength implementation
        /// <summary>
        /// A fixed 6 bytes for Target, matching the single field Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += 6;

            return length;
        }
        #endregion

        #region ICloneable implementation
        /// <summary>
        /// Copies Target through its own Clone instead of sharing the reference, assigning it
        /// through the null-checking setter.
        /// </summary>
        public DeleteL3DynamicEntriesRequest Clone()
        {
            var clone = new DeleteL3DynamicEntriesRequest();
            clone.Target = Target.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

    }
    #endregion

    #region DeleteL3DynamicEntriesResponse message
    /// <summary>
    /// Reply to message 175 that carries only the target link. The request's SendResult compares
    /// that link against the request's Target.
    /// </summary>
    public sealed class DeleteL3DynamicEntriesResponse : PackableBase, IMessageResponse, IEquatable<DeleteL3DynamicEntriesResponse>
    {
        /// <summary>
        /// Kept non-null by the constructor and the setter, so the SendResult comparison and Pack
        /// can use it directly.
        /// </summary>
        private MacAddress target;

        public DeleteL3DynamicEntriesResponse()
        {
            target = new MacAddress();
        }

        #region Public members
        /// <summary>
        /// Target OLT logical link.
        /// </summary>
        public MacAddress Target
        {
            get
            {
                return target;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                target = value;
            }
        }
        #endregion

        #region IMessagePart interface implementation
        UInt16 IMessagePart.MessageID
        {
            // Same ID as the request, 175, which pairs the two in
            // DeleteL3DynamicEntriesDescriptor.
            get { return 175; }
        }
        #endregion

        #region IEquatable<DeleteL3DynamicEntriesResponse> interface implementation
        /// <summary>
        /// Equality rests on Target alone. Null returns false.
        /// </summary>
        public bool Equals(DeleteL3DynamicEntriesResponse other)
        {
            bool partsEqual;
            if (other == null)
                return false;

            partsEqual = Target.Equals(other.Target);
            return partsEqual;
        }

        #endregion

        #region IBytePackable implementation
        /// <summary>
        /// Writes only Target, the reply's single field.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);

        }

        /// <summary>
        /// Fills the existing Target in place, so the instance supplied by Send is completed during
        /// the exchange.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {

            Target.Unpack(reader);

        }
        #endregion

        #region IHasByteLength implementation
        /// <summary>
        /// Six bytes for the single Target field, matching Pack.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += 6;

            return length;
        }
        #endregion

        #region ICloneable implementation
        /// <summary>
        /// Copies Target through its own Clone and assigns it through the setter.
        /// </summary>
        public DeleteL3DynamicEntriesResponse Clone()
        {
            var clone = new DeleteL3DynamicEntriesResponse();
            clone.Target = Target.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

    }
    #endregion
    #endregion

    #region Message descriptors

    #region DeleteL3DynamicEntriesDescriptor message descriptor
    /// <summary>
    /// Metadata for message 175. Request and response both carry only Target, so every field list
    /// holds that one descriptor.
    /// </summary>
    internal sealed class DeleteL3DynamicEntriesDescriptor : MessageDescriptor
    {
        #region Overrides
        public override Type RequestType
        {
            get { return typeof(DeleteL3DynamicEntriesRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(DeleteL3DynamicEntriesResponse); }
        }

        public override UInt16 MessageID
        {
            get { return 175; }
        }

        public override string ShortName
        {
            get { return "DeleteL3DynamicEntries"; }
        }

        public override string LongName
        {
            get { return "L3 Delete Dynamic Entries"; }
        }

        public override string Description
        {
            get { return "Clear OLT L3 dynamic entries"; }
        }

        public override ICategory Category
        {
            get { return Categories.Layer3; }
        }

        /// <summary>
        /// No request converters. An empty array is returned, not null.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
				{
				};
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
				{
				};
            }
        }

        /// <summary>
        /// Each call returns a new array with a new Target descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
				{
					new TargetIDFieldDescriptor(),
				};
        }

        /// <summary>
        /// Target is the ID field that SendResult checks after a successful exchange.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
				{
					new TargetIDFieldDescriptor(),
				};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
				{
					new TargetIDFieldDescriptor(),
				};
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
				{
					new TargetIDFieldDescriptor(),
				};
        }
        #endregion

        #region TargetFieldDescriptor descriptor
        /// <summary>
        /// Accessor for Target on either delete message type. A null parent throws
        /// ArgumentNullException, and any other type throws ArgumentException.
        /// </summary>
        private sealed class TargetIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "Target"; } }
            public override string LongName { get { return "Target"; } }
            public override string Description { get { return "Target OLT logical link"; } }

            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is DeleteL3DynamicEntriesRequest)
                    return ((DeleteL3DynamicEntriesRequest)parent).Target;
                if (parent is DeleteL3DynamicEntriesResponse)
                    return ((DeleteL3DynamicEntriesResponse)parent).Target;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the message's Target property, so a null value is rejected there.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent is DeleteL3DynamicEntriesRequest)
                {
                    ((DeleteL3DynamicEntriesRequest)parent).Target = value;
                    return;
                }
                if (parent is DeleteL3DynamicEntriesResponse)
                {
                    ((DeleteL3DynamicEntriesResponse)parent).Target = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }
    #endregion

    #region GetL3StaticEntriesRequest message
    /// <summary>
    /// Request 176 for the OLT's static L3 entries of the given target. It packs only Target and is
    /// answered by GetL3StaticEntriesResponse.
    /// </summary>
    public sealed class GetL3StaticEntriesRequest : PackableBase, IMessageRequest, IEquatable<GetL3StaticEntriesRequest>
    {
        /// <summary>
        /// Created by the default constructor and guarded by the setter, so it is never null.
        /// </summary>
        private MacAddress target;

        public GetL3StaticEntriesRequest()
        {
            target = new MacAddress();
        }
        /// <summary>
        /// Assigns through the property after the default constructor runs, so a null target throws
        /// ArgumentNullException.
        /// </summary>
        public GetL3StaticEntriesRequest(MacAddress target)
            : this()
        {
            this.Target = target;
        }

        #region Public members
        /// <summary>
        /// Target OLT logical link.
        /// </summary>
        public MacAddress Target
        {
            get
            {
                return target;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                target = value;
            }
        }

        #region Send result
        /// <summary>
        /// Convenience class that holds the results of a Send operation for this messsage.
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// On a successful exchange, verifies that the reply's Target matches the request's,
            /// throwing IDFieldMismatchException with both values if not. A failed result skips the
            /// check, since its Response may be null.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) :
                base(result)
            {
                if (IsSuccess && !Request.Target.Equals(Response.Target))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
            }

            /// <summary>
            /// Returns the original request message.
            /// </summary>
            public new GetL3StaticEntriesRequest Request
            {
                get
                {
                    // Send builds its results from this request type, so the cast holds for
                    // results created here.
                    return (GetL3StaticEntriesRequest)base.Request;
                }
            }

            /// <summary>
            /// Returns the response message.
            /// </summary>
            /// <remarks> May return null if the send result was not a success</remarks>
            public new GetL3StaticEntriesResponse Response
            {
                get
                {
                    // Send supplies a GetL3StaticEntriesResponse, so this cast matches results
                    // created here.
                    return (GetL3StaticEntriesResponse)base.Response;
                }
            }
        }
        #endregion

        /// <summary>
        /// Sends the message to the OLT using the specified OLT communication interface instance.
        /// </summary>
        /// <param name="olt">The OltCommnication object to use for the message exchange.</param>
        /// <returns>A SendResult object containing the results of the transaction.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Hands the request and an empty GetL3StaticEntriesResponse to the OltCommunication
            // and wraps the outcome in SendResult.
            return new SendResult(olt.Send(this, new GetL3StaticEntriesResponse()));
        }

        /// <summary>
        /// Sends the message to the OLT using the specified OLT communication interface instance.
        /// </summary>
        /// <param name="olt">The OltCommnication object to use for the message exchange.</param>
        /// <param name="timeout">The time to wait for message exchange completion.</param>
        /// <returns>A SendResult object containing the results of the transaction.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // Same exchange with a TimeSpan limit.
            return new SendResult(olt.Send(this, new GetL3StaticEntriesResponse(), timeout));
        }

        /// <summary>
        /// Sends the message to the OLT using the specified OLT communication interface instance.
        /// </summary>
        /// <param name="olt">The OltCommnication object to use for the message exchange.</param>
        /// <param name="timeoutMs">The time to wait for message exchange completion.</param>
        /// <returns>A SendResult object containing the results of the transaction.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            // Same exchange with the limit in milliseconds.
            return new SendResult(olt.Send(this, new GetL3StaticEntriesResponse(), timeoutMs));
        }



        #endregion

        #region IMessagePart interface implementation
        UInt16 IMessagePart.MessageID
        {
            // 176, shared with GetL3StaticEntriesResponse.
            get { return 176; }
        }
        #endregion

        #region IEquatable<GetL3StaticEntriesRequest> interface implementation
        /// <summary>
        /// Equal exactly when the targets are equal. Null returns false.
        /// </summary>
        public bool Equals(GetL3StaticEntriesRequest other)
        {
            bool partsEqual;
            if (other == null)
                return false;

            partsEqual = Target.Equals(other.Target);
            return partsEqual;
        }

        #endregion

        #region IBytePackable implementation
        /// <summary>
        /// Target is the only field written.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);

        }

        public override void Unpack(BinaryReader reader)
        {

            Target.Unpack(reader);

        }
        #endregion

        #region IHasByteLength implementation
        /// <summary>
        /// Six bytes for Target, matching Pack.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;

            length += 6;

            return length;
        }
        #endregion

        #region ICloneable implementation
        /// <summary>
        /// Copies Target through its own Clone and assigns it through the null-checking setter.
        /// </summary>
        public GetL3StaticEntriesRequest Clone()
        {
            var clone = new GetL3StaticEntriesRequest();
            clone.Target = Target.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

    }
    #endregion

    #region GetL3StaticEntriesResponse message
    /// <summary>
    /// Reply to message 176 with the same layout and rules as the dynamic-entries reply: Target,
    /// Reserved, a two-byte entry count, then each static entry.
    /// </summary>
    public sealed class GetL3StaticEntriesResponse : PackableBase, IMessageResponse, IEquatable<GetL3StaticEntriesResponse>
    {
        private MacAddress target;
        private UInt16 reserved;
        /// <summary>
        /// Its bounds, set by the constructor, are the ones any list passed to the Entries setter
        /// must match.
        /// </summary>
        private BoundedList<OltL3EntryData> entries;

        public GetL3StaticEntriesResponse()
        {
            target = new MacAddress();
            reserved = 0;
            // An empty list lets a fresh instance be filled by Unpack.
            entries = new BoundedList<OltL3EntryData>();
        }

        #region Public members
        /// <summary>
        /// Target OLT logical link.
        /// </summary>
        public MacAddress Target
        {
            get
            {
                return target;
            }

            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                target = value;
            }
        }

        /// <summary>
        /// Reserved -- do not use.
        /// </summary>
        public UInt16 Reserved
        {
            get
            {
                return reserved;
            }

            set
            {
                reserved = value;
            }
        }

        /// <summary>
        /// Number of elements in Entries.
        /// </summary>
        public UInt16 EntriesCount
        {
            // Derived from the list and narrowed to UInt16 to match the two-byte count field Pack
            // writes.
            get { return (UInt16)this.Entries.Count; }
        }

        /// <summary>
        /// Static entries.
        /// </summary>
        public BoundedList<OltL3EntryData> Entries
        {
            get
            {
                return entries;
            }

            set
            {
                if (value == null)
                    throw new ArgumentNullException();

                // Rejects a list whose bounds differ from the current list's, so replacements keep
                // the same entry limits.
                if (value.MinimumEntries != entries.MinimumEntries || value.MaximumEntries != entries.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                entries = value;
            }
        }
        #endregion

        #region IMessagePart interface implementation
        UInt16 IMessagePart.MessageID
        {
            get { return 176; }
        }
        #endregion

        #region IEquatable<GetL3StaticEntriesResponse> interface implementation
        public bool Equals(GetL3StaticEntriesResponse other)
        {
            bool partsEqual;
            if (other == null)
                return false;

            // All three comparisons run because &= does not short-circuit. The result is true only
            // if every part matched.
            partsEqual = Target.Equals(other.Target);
            partsEqual &= Reserved.Equals(other.Reserved);
            partsEqual &= Entries.EntriesEqual(other.Entries);
            return partsEqual;
        }

        #endregion

        #region IBytePackable implementation
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            writer.Write(Reserved);
            // The count written is the list's size, so it always matches the entries written after
            // it.
            writer.Write(EntriesCount);
            foreach (var x in Entries)
                x.Pack(writer);

        }

        public override void Unpack(BinaryReader reader)
        {

            Target.Unpack(reader);
            Reserved = reader.ReadUInt16();
            // The count read here decides how many entries follow, and it must come after Target
            // and Reserved to mirror Pack.
            var entriesTempUInt16 = reader.ReadUInt16();
            // Clearing in place keeps the list's bounds and removes entries from any earlier
            // Unpack.
            Entries.Clear();
            // For a count of 2, two new OltL3EntryData objects are unpacked and appended. For 0,
            // the loop does not run.
            while (Entries.Count < entriesTempUInt16)
            {
                var @new = new OltL3EntryData();
                @new.Unpack(reader);
                Entries.Add(@new);
            }
        }
        #endregion

        #region IHasByteLength implementation
        public int GetByteLength()
        {
            int length = 0;

            // Header: 6 bytes for Target, then 2 for Reserved and 2 for the count, which is 10
            // bytes before any entries.
            length += 6;
            length += 2;
            length += 2;
            // Adds each entry's own length. With three entries of 8 bytes each, the total would be
            // 10 + 24 = 34.
            length += Entries.Sum(x => x.GetByteLength());

            return length;
        }
        #endregion

        #region ICloneable implementation
        public GetL3StaticEntriesResponse Clone()
        {
            // Assigns through the setters, so the cloned list must keep the default bounds or the
            // Entries setter throws.
            var clone = new GetL3StaticEntriesResponse();
            clone.Target = Target.Clone();
            clone.Reserved = Reserved;
            clone.Entries = Entries.Clone();
            return clone;
        }

        /// <summary>
        /// The untyped ICloneable form forwards to the typed Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

    }
    #endregion
    #endregion
}
