/*
 * Defines message 105, which writes the SLA priority block size, mirroring message 104 with the
 * payload on the request side. SetSlaPriorityBlockSizeRequest carries an eight-entry byte list and
 * one byte, and SetSlaPriorityBlockSizeResponse carries nothing. Send pairs the request with an
 * empty response object and wraps the framework's result in a typed SendResult. Pack, Unpack and
 * GetByteLength share one byte layout, the same as the message 104 response. The descriptor
 * registers both types and offers converters back to message 104, so a write request can be viewed
 * as the matching read reply.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using System.IO;
    using OltCommunicationLib;

    /// <summary>
    /// Carries the values to write: NumPriLinks, bounded to exactly 8 byte entries, followed by the
    /// single byte NumNonDbaLinks.
    /// </summary>
    public sealed class SetSlaPriorityBlockSizeRequest : PackableBase, IMessageRequest, IEquatable<SetSlaPriorityBlockSizeRequest>, ICloneable
    {
        public SetSlaPriorityBlockSizeRequest()
        {
            // Both bounds are 8, matching the NumPriLinks setter check and GetListInfo in the
            // field descriptor.
            this.numPriLinks = new BoundedList<byte>(8, 8);
            this.numNonDbaLinks = 0;
        }

        /// <summary>
        /// this() first creates the bounded list, then AddRange appends the supplied bytes in
        /// sequence order. For example, passing eight bytes and 3 gives a list of those eight
        /// entries and NumNonDbaLinks 3.
        /// </summary>
        public SetSlaPriorityBlockSizeRequest(IEnumerable<byte> numPriLinks, byte numNonDbaLinks)
            : this()
        {
            this.NumPriLinks.AddRange(numPriLinks);
            this.NumNonDbaLinks = numNonDbaLinks;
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
                // A null list throws ArgumentNullException, and a list with different
                // MinimumEntries or MaximumEntries throws ArgumentException, so the constructor's
                // 8/8 bounds are kept; the entries are not checked.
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

        /// <summary>
        /// Must match SetSlaPriorityBlockSizeDescriptor.MessageID and the response's MessageID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 105; } }

        /// <summary>
        /// Each Send overload hands this request and a new SetSlaPriorityBlockSizeResponse to
        /// OltCommunication.Send and wraps the returned SendMessageResponse in a typed SendResult.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetSlaPriorityBlockSizeResponse()));
        }

        /// <summary>
        /// Same as the overload above, with the timeout given as a TimeSpan.
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetSlaPriorityBlockSizeResponse(), timeout));
        }

        /// <summary>
        /// Same again, with the timeout given as a whole number of milliseconds.
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetSlaPriorityBlockSizeResponse(), timeoutMs));
        }

        /// <summary>
        /// Typed wrapper over SendMessageResponse that only the Send overloads create, because its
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
            /// this request with a SetSlaPriorityBlockSizeResponse, and they would throw
            /// InvalidCastException for any other non-null object.
            /// </summary>
            public new SetSlaPriorityBlockSizeRequest Request { get { return (SetSlaPriorityBlockSizeRequest)base.Request; } }
            public new SetSlaPriorityBlockSizeResponse Response { get { return (SetSlaPriorityBlockSizeResponse)base.Response; } }
        }

        /// <summary>
        /// Compares the list entries with EntriesEqual, then the byte, and returns false at the
        /// first difference; null gives false.
        /// </summary>
        public bool Equals(SetSlaPriorityBlockSizeRequest other)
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
        /// one byte. Eight entries give 9 bytes, the same layout as the message 104 response.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            for (var i = 0; i < this.NumPriLinks.Count; i += 1)
                writer.Write((byte)this.NumPriLinks[i]);
            writer.Write((byte)this.NumNonDbaLinks);
        }

        /// <summary>
        /// Mirrors Pack. It overwrites existing entries by index and runs Count times, so the
        /// number of list bytes it consumes equals the entries already present; it adds none.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            for (var i = 0; i < this.NumPriLinks.Count; i += 1)
                this.NumPriLinks[i] = reader.ReadByte();
            this.NumNonDbaLinks = reader.ReadByte();
        }

        /// <summary>
        /// One byte per list entry plus one, for example 8 + 1 = 9, and it must agree with Pack.
        /// </summary>
        public int GetByteLength()
        {
            var length = 0;

            length += this.NumPriLinks.Count;
            length += 1;

            return length;
        }

        /// <summary>
        /// The list goes through BoundedList.Clone and the NumPriLinks setter, so the cloned list
        /// must keep the 8/8 bounds or ArgumentException is thrown.
        /// </summary>
        public SetSlaPriorityBlockSizeRequest Clone()
        {
            var result = new SetSlaPriorityBlockSizeRequest();
            result.NumPriLinks = this.NumPriLinks.Clone();
            result.NumNonDbaLinks = this.NumNonDbaLinks;

            return result;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies both fields into a message 104 response, cloning the list, so the written values
        /// can be shown as if they had been read back.
        /// </summary>
        public GetSlaPriorityBlockSizeResponse ToGetResponse()
        {
            var result = new GetSlaPriorityBlockSizeResponse();
            result.NumPriLinks = this.NumPriLinks.Clone();
            result.NumNonDbaLinks = this.NumNonDbaLinks;

            return result;
        }
    }

    /// <summary>
    /// The acknowledgement has no fields, so it packs to zero bytes and any two non-null instances
    /// compare equal.
    /// </summary>
    public sealed class SetSlaPriorityBlockSizeResponse : PackableBase, IMessageResponse, IEquatable<SetSlaPriorityBlockSizeResponse>, ICloneable
    {
        public SetSlaPriorityBlockSizeResponse()
        {
        }

        /// <summary>
        /// Must match the request's ID and the descriptor's, 105.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 105; } }

        /// <summary>
        /// With no fields to compare, any non-null instance is equal.
        /// </summary>
        public bool Equals(SetSlaPriorityBlockSizeResponse other)
        {
            if (object.ReferenceEquals(other, null))
                return false;

            return true;
        }

        /// <summary>
        /// The body is empty because the response writes no bytes, which agrees with GetByteLength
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
        /// There is no state, so a new instance is a complete copy.
        /// </summary>
        public SetSlaPriorityBlockSizeResponse Clone()
        {
            var result = new SetSlaPriorityBlockSizeResponse();

            return result;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The message 104 request has no fields either, so a new instance is the whole conversion;
        /// the descriptor's response converter calls this.
        /// </summary>
        public GetSlaPriorityBlockSizeRequest ToGetRequest()
        {
            var result = new GetSlaPriorityBlockSizeRequest();

            return result;
        }
    }

    /// <summary>
    /// Registers message 105 with the framework: its types, names, category, converters to message
    /// 104 and the request's field accessors.
    /// </summary>
    internal sealed class SetSlaPriorityBlockSizeDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(SetSlaPriorityBlockSizeRequest); } }
        public override Type ResponseType { get { return typeof(SetSlaPriorityBlockSizeResponse); } }

        /// <summary>
        /// Must equal the MessageID that both message types report through IMessagePart.
        /// </summary>
        public override ushort MessageID { get { return 105; } }
        public override string ShortName { get { return "SetSlaPriorityBlockSize"; } }
        public override string LongName { get { return "Set SLA Priority Block Size"; } }
        public override string Description { get { return "Manage SLA priority block size"; } }
        public override ICategory Category { get { return Categories.SlaControl; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each converter names its target message ID, 104, and the static method below
                // that builds the converted object.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetSlaPriorityBlockSizeRequest, GetSlaPriorityBlockSizeResponse>("To Get SLA Priority Block Size Response", 104, ToGetResponse),
                };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetSlaPriorityBlockSizeResponse, GetSlaPriorityBlockSizeRequest>("To Get SLA Priority Block Size Request", 104, ToGetRequest),
                };
            }
        }

        private static GetSlaPriorityBlockSizeResponse ToGetResponse(SetSlaPriorityBlockSizeRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetSlaPriorityBlockSizeRequest ToGetRequest(SetSlaPriorityBlockSizeResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Both lists hold the two request fields, because the response carries no payload.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new NumPriLinksResponseFieldDescriptor(),
                new NumNonDbaLinksResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// Lists the same two descriptors as GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new NumPriLinksResponseFieldDescriptor(),
                new NumNonDbaLinksResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Private and nested, so it does not clash with the class of the same name in
        /// GetSlaPriorityBlockSizeDescriptor. It accepts either a GetSlaPriorityBlockSizeResponse
        /// or a SetSlaPriorityBlockSizeRequest as parent.
        /// </summary>
        private class NumPriLinksResponseFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            public override string ShortName { get { return "NumPriLinks"; } }
            public override string LongName { get { return "Num Pri Links"; } }
            public override string Description { get { return "Number of pri N links (one per priority value)"; } }

            public override IListFieldInfo GetListInfo()
            {
                // The bounds 8 and 8 match the BoundedList created by both message types.
                return new ListFieldInfo<byte>(8, 8, null, null);
            }

            /// <summary>
            /// A null parent throws ArgumentNullException. Otherwise the type is tested with
            /// IsAssignableFrom, first against GetSlaPriorityBlockSizeResponse and then against
            /// SetSlaPriorityBlockSizeRequest, and any other type throws ArgumentException.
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
            /// also reject a bad value here.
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
        /// Uses the same parent-type dispatch as the list descriptor, but for the single byte
        /// NumNonDbaLinks.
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
            /// Any byte value from 0 to 255 is stored through the property; a null parent or an
            /// unsupported type throws, as in GetValue.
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
