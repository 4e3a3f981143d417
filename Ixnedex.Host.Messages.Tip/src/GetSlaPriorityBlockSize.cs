/*
 * Defines message 104, which reads the SLA priority block size. The request has no payload. The
 * response holds an eight-entry byte list and one trailing byte, and a descriptor registers both
 * types with the message framework. A caller builds a GetSlaPriorityBlockSizeRequest and calls
 * Send, which pairs it with an empty response object and wraps the framework's result in a typed
 * SendResult. The response's Pack, Unpack and GetByteLength share one byte layout and must change
 * together. Converters turn this message's request and response into the matching response and
 * request of message 105, so a read value can be written back.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using System.IO;
    using OltCommunicationLib;

    /// <summary>
    /// Has no fields, so its wire payload is zero bytes and any two non-null instances compare
    /// equal.
    /// </summary>
    public sealed class GetSlaPriorityBlockSizeRequest : PackableBase, IMessageRequest, IEquatable<GetSlaPriorityBlockSizeRequest>, ICloneable
    {
        public GetSlaPriorityBlockSizeRequest()
        {
        }

        /// <summary>
        /// Must match GetSlaPriorityBlockSizeDescriptor.MessageID and the response's MessageID
        /// below, so change all three together.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 104; } }

        /// <summary>
        /// Each Send overload passes this request and a new GetSlaPriorityBlockSizeResponse to
        /// OltCommunication.Send, then wraps the returned SendMessageResponse so callers get typed
        /// Request and Response properties.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetSlaPriorityBlockSizeResponse()));
        }

        /// <summary>
        /// Same as the overload above, with the timeout given as a TimeSpan.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetSlaPriorityBlockSizeResponse(), timeout));
        }

        /// <summary>
        /// Same again, with the timeout given as a whole number of milliseconds.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetSlaPriorityBlockSizeResponse(), timeoutMs));
        }

        /// <summary>
        /// Typed wrapper over SendMessageResponse, which only the Send overloads create because its
        /// constructor is internal.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                var r = IsSuccess;
            }

            /// <summary>
            /// These hide the base properties with new. The casts hold because Send always pairs
            /// this request with a GetSlaPriorityBlockSizeResponse, and they would throw
            /// InvalidCastException for any other non-null object.
            /// </summary>
            public new GetSlaPriorityBlockSizeRequest Request { get { return (GetSlaPriorityBlockSizeRequest)base.Request; } }
            public new GetSlaPriorityBlockSizeResponse Response { get { return (GetSlaPriorityBlockSizeResponse)base.Response; } }
        }

        /// <summary>
        /// With no fields to compare, any non-null instance counts as equal, and null gives false.
        /// </summary>
        public bool Equals(GetSlaPriorityBlockSizeRequest other)
        {
            if (object.ReferenceEquals(other, null))
                return false;

            return true;
        }

        /// <summary>
        /// The body is empty because the request writes no bytes, which agrees with GetByteLength
        /// returning 0.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        /// <summary>
        /// Reads nothing, matching the empty Pack.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
        }

        public int GetByteLength()
        {
            var length = 0;

            return length;
        }

        /// <summary>
        /// There is no state to copy, so a new instance is a complete copy.
        /// </summary>
        public GetSlaPriorityBlockSizeRequest Clone()
        {
            var result = new GetSlaPriorityBlockSizeRequest();

            return result;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// SetSlaPriorityBlockSizeResponse has no fields either, so nothing is carried over; the
        /// descriptor's request converter calls this.
        /// </summary>
        public SetSlaPriorityBlockSizeResponse ToSetResponse()
        {
            var result = new SetSlaPriorityBlockSizeResponse();

            return result;
        }
    }

    /// <summary>
    /// Holds the reply: NumPriLinks, bounded to exactly 8 byte entries, followed by the single byte
    /// NumNonDbaLinks.
    /// </summary>
    public sealed class GetSlaPriorityBlockSizeResponse : PackableBase, IMessageResponse, IEquatable<GetSlaPriorityBlockSizeResponse>, ICloneable
    {
        public GetSlaPriorityBlockSizeResponse()
        {
            // Both bounds are 8, the same values the NumPriLinks setter insists on and that
            // NumPriLinksResponseFieldDescriptor.GetListInfo reports.
            this.numPriLinks = new BoundedList<byte>(8, 8);
            this.numNonDbaLinks = 0;
        }

        private BoundedList<byte> numPriLinks;
        public BoundedList<byte> NumPriLinks
        {
            get
            {
                return this.numPriLinks;
            }

            set
            {
                // A null list throws ArgumentNullException, and a list whose MinimumEntries or
                // MaximumEntries differ from the current one throws ArgumentException, so the 8/8
                // bounds set in the constructor never change; the entries themselves are not
                // checked.
                if (object.ReferenceEquals(value, null))
                    throw new ArgumentNullException();

                if ((value.MinimumEntries != this.numPriLinks.MinimumEntries) || (value.MaximumEntries != this.numPriLinks.MaximumEntries))
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                this.numPriLinks = value;
            }
        }

        private byte numNonDbaLinks;
        public byte NumNonDbaLinks
        {
            get
            {
                return this.numNonDbaLinks;
            }

            set
            {
                this.numNonDbaLinks = value;
            }
        }

        ushort IMessagePart.MessageID { get { return 104; } }

        /// <summary>
        /// Compares the list entries with EntriesEqual first, then the byte, and returns false at
        /// the first difference.
        /// </summary>
        public bool Equals(GetSlaPriorityBlockSizeResponse other)
        {
            if (object.ReferenceEquals(other, null))
                return false;

            if (!this.NumPriLinks.EntriesEqual(other.NumPriLinks))
                return false;

            if (this.NumNonDbaLinks.Equals(other.NumNonDbaLinks) == false)
                return false;

            return true;
        }

        /// <summary>
        /// Wire layout: each NumPriLinks entry in index order as one byte, then NumNonDbaLinks as
        /// one byte. With 8 entries this writes 9 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            for (var i = 0; i < this.NumPriLinks.Count; i += 1)
                writer.Write((byte)this.NumPriLinks[i]);
            writer.Write((byte)this.NumNonDbaLinks);
        }

        /// <summary>
        /// Reads in the same order Pack writes. The loop overwrites entries by index and runs Count
        /// times, so it consumes as many list bytes as the list holds when Unpack starts; it never
        /// adds entries.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            for (var i = 0; i < this.NumPriLinks.Count; i += 1)
                this.NumPriLinks[i] = reader.ReadByte();
            this.NumNonDbaLinks = reader.ReadByte();
        }

        /// <summary>
        /// Must stay in step with Pack: one byte per list entry plus one for NumNonDbaLinks, for
        /// example 8 + 1 = 9.
        /// </summary>
        public int GetByteLength()
        {
            var length = 0;

            length += this.NumPriLinks.Count;
            length += 1;

            return length;
        }

        /// <summary>
        /// The list is passed through BoundedList.Clone and then the NumPriLinks setter, so the
        /// cloned list must keep the 8/8 bounds or the setter throws ArgumentException.
        /// </summary>
        public GetSlaPriorityBlockSizeResponse Clone()
        {
            var result = new GetSlaPriorityBlockSizeResponse();
            result.NumPriLinks = this.NumPriLinks.Clone();
            result.NumNonDbaLinks = this.NumNonDbaLinks;

            return result;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies both fields into a message 105 request so the value just read can be sent back as
        /// a write, cloning the list the same way Clone does.
        /// </summary>
        public SetSlaPriorityBlockSizeRequest ToSetRequest()
        {
            var result = new SetSlaPriorityBlockSizeRequest();
            result.NumPriLinks = this.NumPriLinks.Clone();
            result.NumNonDbaLinks = this.NumNonDbaLinks;

            return result;
        }
    }

    /// <summary>
    /// Registers message 104 with the framework: its request and response types, names, category,
    /// converters to message 105 and field accessors.
    /// </summary>
    internal sealed class GetSlaPriorityBlockSizeDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(GetSlaPriorityBlockSizeRequest); } }
        public override Type ResponseType { get { return typeof(GetSlaPriorityBlockSizeResponse); } }

        /// <summary>
        /// Must equal the MessageID that both message types report through IMessagePart.
        /// </summary>
        public override ushort MessageID { get { return 104; } }
        public override string ShortName { get { return "GetSlaPriorityBlockSize"; } }
        public override string LongName { get { return "Get SLA Priority Block Size"; } }
        public override string Description { get { return "Manage SLA priority block size"; } }
        public override ICategory Category { get { return Categories.SlaControl; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each converter names its target message ID, 105, and the static method below
                // that builds the converted object.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetSlaPriorityBlockSizeRequest, SetSlaPriorityBlockSizeResponse>("To Set SLA Priority Block Size Response", 105, ToSetResponse),
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetSlaPriorityBlockSizeResponse, SetSlaPriorityBlockSizeRequest>("To Set SLA Priority Block Size Request", 105, ToSetRequest),
                };
            }
        }

        private static SetSlaPriorityBlockSizeResponse ToSetResponse(GetSlaPriorityBlockSizeRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetSlaPriorityBlockSizeRequest ToSetRequest(GetSlaPriorityBlockSizeResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Both field lists hold only the two response fields, because the request carries no
        /// payload.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new NumPriLinksResponseFieldDescriptor(),
                new NumNonDbaLinksResponseFieldDescriptor(),
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new NumPriLinksResponseFieldDescriptor(),
                new NumNonDbaLinksResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Gets and sets the list on either a GetSlaPriorityBlockSizeResponse or a
        /// SetSlaPriorityBlockSizeRequest, since both carry the same field. It is private and
        /// nested, so the same name inside SetSlaPriorityBlockSizeDescriptor does not clash.
        /// </summary>
        private class NumPriLinksResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName { get { return "NumPriLinks"; } }
            public override string LongName { get { return "Num Pri Links"; } }
            public override string Description { get { return "Number of pri N links (one per priority value)"; } }

            public override IListFieldInfo GetListInfo()
            {
                // The bounds 8 and 8 match the BoundedList that both message types construct.
                return new ListFieldInfo<byte>(8, 8, null, null);
            }

            /// <summary>
            /// A null parent throws ArgumentNullException. Otherwise the parent's type is tested
            /// with IsAssignableFrom, first against GetSlaPriorityBlockSizeResponse and then
            /// against SetSlaPriorityBlockSizeRequest, and any other type throws ArgumentException.
            /// </summary>
            public override BoundedList<byte> GetValue(object parent)
            {
                if (object.ReferenceEquals(parent, null))
                    throw new ArgumentNullException("parent");

                if ((parent != null) && typeof(GetSlaPriorityBlockSizeResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetSlaPriorityBlockSizeResponse)parent).NumPriLinks;
                if ((parent != null) && typeof(SetSlaPriorityBlockSizeRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetSlaPriorityBlockSizeRequest)parent).NumPriLinks;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the NumPriLinks property, so that setter's null and bounds checks
            /// apply to value as well.
            /// </summary>
            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (object.ReferenceEquals(parent, null))
                    throw new ArgumentNullException("parent");

                if ((parent != null) && typeof(GetSlaPriorityBlockSizeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetSlaPriorityBlockSizeResponse)parent).NumPriLinks = value;
                    return;
                }
                if ((parent != null) && typeof(SetSlaPriorityBlockSizeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetSlaPriorityBlockSizeRequest)parent).NumPriLinks = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        
        /// <summary>
        /// Uses the same parent-type dispatch as the list descriptor, but for the single byte, and
        /// any byte value from 0 to 255 is accepted.
        /// </summary>
        private class NumNonDbaLinksResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "NumNonDbaLinks"; } }
            public override string LongName { get { return "Num Non Dba Links"; } }
            public override string Description { get { return "Number of non-DBA links"; } }

            public override byte GetValue(object parent)
            {
                if (object.ReferenceEquals(parent, null))
                    throw new ArgumentNullException("parent");

                if ((parent != null) && typeof(GetSlaPriorityBlockSizeResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetSlaPriorityBlockSizeResponse)parent).NumNonDbaLinks;
                if ((parent != null) && typeof(SetSlaPriorityBlockSizeRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetSlaPriorityBlockSizeRequest)parent).NumNonDbaLinks;

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets through the NumNonDbaLinks property of whichever supported type the parent is;
            /// a null parent or any other type throws, as in GetValue.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (object.ReferenceEquals(parent, null))
                    throw new ArgumentNullException("parent");

                if ((parent != null) && typeof(GetSlaPriorityBlockSizeResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetSlaPriorityBlockSizeResponse)parent).NumNonDbaLinks = value;
                    return;
                }
                if ((parent != null) && typeof(SetSlaPriorityBlockSizeRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetSlaPriorityBlockSizeRequest)parent).NumNonDbaLinks = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
