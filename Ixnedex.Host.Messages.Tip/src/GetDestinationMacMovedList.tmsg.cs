/*
 * Defines the request, response and descriptor for message 583, which is keyed by a destination
 * ID. A caller sets DestID on a GetDestinationMacMovedListRequest and calls one of its Send
 * overloads. Each overload hands olt.Send the request together with an empty
 * GetDestinationMacMovedListResponse, then wraps the outcome in SendResult, which checks that the
 * DestID in the response equals the one sent. The response carries that DestID and a counted list
 * of MacAddress entries. The descriptor exposes the same fields by name, so generic code can read
 * and write them without the concrete classes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Carries only the destination ID, and its wire form is exactly that one ushort, so Pack,
    /// Unpack and GetByteLength must change together if a field is ever added.
    /// </summary>
    public sealed class GetDestinationMacMovedListRequest
        : PackableBase, IMessageRequest, System.IEquatable<GetDestinationMacMovedListRequest>
    {
        private ushort destID;

        public GetDestinationMacMovedListRequest()
        {
            destID = 0;
        }

        public GetDestinationMacMovedListRequest(ushort destID)
            : this()
        {
            this.DestID = destID;
        }

        public ushort DestID
        {
            get { return destID; }
            set { destID = value; }
        }

        /// <summary>
        /// The request, the response and the descriptor all report 583; changing one without the
        /// others would leave them disagreeing.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 583; }
        }

        public SendResult Send(OltCommunication olt)
        {
            // Each overload passes a new, empty response object along with this request and wraps
            // what olt.Send returns in a SendResult, whose constructor runs the DestID check.
            return new SendResult(olt.Send(this, new GetDestinationMacMovedListResponse()));
        }

        /// <summary>
        /// Same as the overload above, with the wait bounded by a TimeSpan.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetDestinationMacMovedListResponse(), timeout));
        }

        /// <summary>
        /// Same again, with the timeout given in milliseconds.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetDestinationMacMovedListResponse(), timeoutMs));
        }

        /// <summary>
        /// Typed view of a SendMessageResponse; its Request and Response properties cast the base
        /// objects back to this message's own classes.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The ID check runs only on success. For example, sending DestID 5 and getting
                // DestID 7 back throws with "DestID value was 5, is now 7".
                if (this.IsSuccess)
                {
                    if (!this.Request.DestID.Equals(this.Response.DestID)) { throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", this.Request.DestID, this.Response.DestID)); }
                }
            }

            /// <summary>
            /// These casts assume base.Request and base.Response hold this message's classes; any
            /// other type would throw InvalidCastException.
            /// </summary>
            public new GetDestinationMacMovedListRequest Request
            {
                get { return (GetDestinationMacMovedListRequest)base.Request; }
            }
            public new GetDestinationMacMovedListResponse Response
            {
                get { return (GetDestinationMacMovedListResponse)base.Response; }
            }
        }

        /// <summary>
        /// Equality depends on DestID alone, the request's only field, and a null argument is never
        /// equal.
        /// </summary>
        public bool Equals(GetDestinationMacMovedListRequest other)
        {
            if ((object)other == null) { return false; }

            return this.DestID.Equals(other.DestID);
        }

        /// <summary>
        /// BinaryWriter writes a ushort as two little-endian bytes, which matches the 2 counted by
        /// GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads back the same two bytes that Pack wrote.
            DestID = reader.ReadUInt16();
        }

        public int GetByteLength()
        {
            int ar = 0;

            ar += 2;  // DestID

            return ar;
        }

        /// <summary>
        /// Copying DestID makes a full copy, because the request holds no reference fields.
        /// </summary>
        public GetDestinationMacMovedListRequest Clone()
        {
            GetDestinationMacMovedListRequest ar = new GetDestinationMacMovedListRequest();
            ar.DestID = this.DestID;
            return ar;
        }
        /// <summary>
        /// The explicit ICloneable implementation forwards to the typed Clone, so both paths return
        /// the same kind of copy.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    /// <summary>
    /// Reply for message 583: the DestID echoed back, plus a list of MacAddress entries whose count
    /// is written on the wire ahead of the entries.
    /// </summary>
    public sealed class GetDestinationMacMovedListResponse
        : PackableBase, IMessageResponse, System.IEquatable<GetDestinationMacMovedListResponse>
    {
        private ushort destID;

        /// <summary>
        /// Created once in the constructor with BoundedList's default bounds; the Entries setter
        /// accepts only lists with those same bounds.
        /// </summary>
        private BoundedList<MacAddress> entries;

        public GetDestinationMacMovedListResponse()
        {
            destID = 0;
            entries = new BoundedList<MacAddress>();
        }

        public ushort DestID
        {
            get { return destID; }
            set { destID = value; }
        }

        /// <summary>
        /// Computed from Entries.Count on every read, with no backing field, so it cannot disagree
        /// with the list.
        /// </summary>
        public ushort EntriesCount
        {
            get { return (ushort)this.Entries.Count; }
        }

        public BoundedList<MacAddress> Entries
        {
            get { return entries; }
            // The list can be replaced only by a non-null list whose MinimumEntries and
            // MaximumEntries equal the current ones. This keeps the bounds set at construction
            // through any assignment, including the one in Clone.
            set
            {
                if (value == null) { throw new ArgumentNullException(); }
                if ((value.MinimumEntries != entries.MinimumEntries)
                 || (value.MaximumEntries != entries.MaximumEntries)) { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }

                entries = value;
            }
        }

        ushort IMessagePart.MessageID
        {
            get { return 583; }
        }

        /// <summary>
        /// Two responses are equal when DestID matches and EntriesEqual reports the two lists
        /// equal.
        /// </summary>
        public bool Equals(GetDestinationMacMovedListResponse other)
        {
            if ((object)other == null) { return false; }

            return this.DestID.Equals(other.DestID)

                && (this.Entries.EntriesEqual(other.Entries))
                ;
        }

        /// <summary>
        /// Wire order is DestID, then the entry count, then each MacAddress packed in list order;
        /// Unpack reads in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID);
            writer.Write(this.EntriesCount);
            for (int i = 0; i < Entries.Count; i++)
            { Entries[i].Pack(writer); }
        }

        public override void Unpack(BinaryReader reader)
        {
            DestID = reader.ReadUInt16();
            // The count read here decides how many MacAddress records follow; a count of 0 leaves
            // Entries empty.
            ushort entriesCountTemp = reader.ReadUInt16();
            // Clearing reuses the same list object, keeping its bounds, and drops anything left
            // from earlier use.
            Entries.Clear();
            // The loop stops once the list holds exactly the count read from the stream.
            while (Entries.Count < entriesCountTemp)
            {
                MacAddress temp = new MacAddress();
                temp.Unpack(reader);
                Entries.Add(temp);
            }
        }

        /// <summary>
        /// Example: with 3 entries the length is 2 + 2 + 6 × 3 = 22 bytes, since each MacAddress is
        /// counted as 6 bytes.
        /// </summary>
        public int GetByteLength()
        {
            int ar = 0;

            ar += 2;  // DestID
            ar += 2;  // EntriesCount
            ar += 6 * Entries.Count;  // Entries

            return ar;
        }

        public GetDestinationMacMovedListResponse Clone()
        {
            GetDestinationMacMovedListResponse ar = new GetDestinationMacMovedListResponse();
            ar.DestID = this.DestID;
            // The assignment goes through the Entries setter, so the cloned list must report the
            // same bounds as the new object's default list.
            ar.Entries = this.Entries.Clone();
            return ar;
        }
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    /// <summary>
    /// Describes message 583 to the framework: its two classes, names, category and field
    /// descriptors. Both converter lists are empty.
    /// </summary>
    internal sealed class GetDestinationMacMovedListDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetDestinationMacMovedListRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetDestinationMacMovedListResponse); }
        }

        public override ushort MessageID
        {
            get { return 583; }
        }

        public override string ShortName
        {
            get { return @"GetDestinationMacMovedList"; }
        }

        public override string LongName
        {
            get { return @"Get Destination MAC Moved List"; }
        }

        public override string Description
        {
            get { return @"Gets the list of MAC source addresses that a destination has seen upstread but are learned by another destination."; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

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
        /// All fields in the order DestID, EntriesCount, Entries. The request uses only DestID, and
        /// the response uses all three.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { 
                new DestIDIDFieldDescriptor(),
                new EntriesCountResponseFieldDescriptor(),
                new EntriesResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// DestID is the identifying field, the same one SendResult compares between request and
        /// response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] 
            { 
                new DestIDIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
            { 
                new DestIDIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
            { 
                new DestIDIDFieldDescriptor(),
                new EntriesCountResponseFieldDescriptor(),
                new EntriesResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// Serves both the request and the response, since each has a DestID property. Any other
        /// parent type throws ArgumentException, and a null parent throws ArgumentNullException.
        /// </summary>
        private class DestIDIDFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return @"DestID"; }
            }

            public override string LongName
            {
                get { return @"Dest I D"; }
            }

            public override string Description
            {
                get { return @"Target destination ID"; }
            }

            public override ushort GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                // The first type that matches decides which object's DestID is read.
                if (parent != null && typeof(GetDestinationMacMovedListRequest).IsAssignableFrom(parent.GetType()))
                { return ((GetDestinationMacMovedListRequest)parent).DestID; }
                if (parent != null && typeof(GetDestinationMacMovedListResponse).IsAssignableFrom(parent.GetType()))
                { return ((GetDestinationMacMovedListResponse)parent).DestID; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, ushort value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(GetDestinationMacMovedListRequest).IsAssignableFrom(parent.GetType()))
                { ((GetDestinationMacMovedListRequest)parent).DestID = value; return; }
                if (parent != null && typeof(GetDestinationMacMovedListResponse).IsAssignableFrom(parent.GetType()))
                { ((GetDestinationMacMovedListResponse)parent).DestID = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Read-only: CanSetValue is false and no SetValue is overridden, because the count is
        /// computed from Entries.
        /// </summary>
        private class EntriesCountResponseFieldDescriptor : FieldDescriptor<ushort>
        {
            public override string ShortName
            {
                get { return @"EntriesCount"; }
            }

            public override string LongName
            {
                get { return @"Entries Count"; }
            }

            public override string Description
            {
                get { return @"Number of elements in Entries"; }
            }

            public override bool CanSetValue
            {
                get { return false; }
            }

            public override ushort GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(GetDestinationMacMovedListResponse).IsAssignableFrom(parent.GetType()))
                { return ((GetDestinationMacMovedListResponse)parent).EntriesCount; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Applies only to the response, since the request has no list.
        /// </summary>
        private class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>>
        {
            public override string ShortName
            {
                get { return @"Entries"; }
            }

            public override string LongName
            {
                get { return @"Entries"; }
            }

            public override string Description
            {
                get { return @"List of MAC address entries"; }
            }

            /// <summary>
            /// Builds list metadata for MacAddress elements, passing a new instance of this
            /// descriptor and null for the other three arguments.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<MacAddress>(
                    null, null,
                    new EntriesResponseFieldDescriptor(),
                    null
                    );
            }

            public override BoundedList<MacAddress> GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(GetDestinationMacMovedListResponse).IsAssignableFrom(parent.GetType()))
                { return ((GetDestinationMacMovedListResponse)parent).Entries; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Setting goes through the response's Entries setter, so a null list or one with
            /// different bounds throws there.
            /// </summary>
            public override void SetValue(object parent, BoundedList<MacAddress> value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }

                if (parent != null && typeof(GetDestinationMacMovedListResponse).IsAssignableFrom(parent.GetType()))
                { ((GetDestinationMacMovedListResponse)parent).Entries = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
