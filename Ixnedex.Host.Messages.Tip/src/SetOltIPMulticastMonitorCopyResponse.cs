namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using MessageFramework;

    /// <summary>
    /// IGMP frame copy -- See host interface document for detailed information
    /// </summary>
    public sealed class SetOltIPMulticastMonitorCopyResponse : PackableBase, IMessageResponse, IEquatable<SetOltIPMulticastMonitorCopyResponse>
    {
        /// <summary>
        /// DomainId is the only field, so it alone makes up the packed body, equality and the
        /// clone.
        /// </summary>
        private ushort domainId;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetOltIPMulticastMonitorCopyResponse"/> class.
        /// </summary>
        public SetOltIPMulticastMonitorCopyResponse()
        {
            this.domainId = 0x0000;
        }

        /// <summary>
        /// Domain ID.
        /// </summary>
        public ushort DomainId
        {
            get
            {
                return this.domainId;
            }

            set
            {
                this.domainId = value;
            }
        }

        /// <summary>
        /// The message ID used to identify this message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // Shares 0x015d with its request and the descriptor, so the three must be changed
                // together.
                return 0x015d;
            }
        }

        /// <summary>
        /// Check if a <see cref="SetOltIPMulticastMonitorCopyResponse"/> is equal to this one.
        /// </summary>
        /// <param name="other">The <see cref="SetOltIPMulticastMonitorCopyResponse"/> to test</param>
        /// <returns>True if equal, false otherwise</returns>
        public bool Equals(SetOltIPMulticastMonitorCopyResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return (this.DomainId.Equals(other.DomainId));
        }

        /// <summary>
        /// Pack the <see cref="SetOltIPMulticastMonitorCopyResponse"/> to an array of bytes.
        /// </summary>
        /// <param name="writer">The <see cref="BinaryWriter"/> to pack to</param>
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the ushort as two little-endian bytes; Unpack must read them
            // back in the same width and order.
            writer.Write(this.DomainId);
        }

        /// <summary>
        /// Unpack the <see cref="SetOltIPMulticastMonitorCopyResponse"/> from an array of bytes.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            this.DomainId = reader.ReadUInt16();
        }

        /// <summary>
        /// Get the length of this object once it is packed into a byte array.
        /// </summary>
        /// <returns>
        /// The length as an integer.
        /// </returns>
        public int GetByteLength()
        {
            int i = 0;

            // A ushort always packs to 2 bytes, so the length is fixed whatever the domain value.
            i += 2;
            return i;
        }

        /// <summary>
        /// Performs a deep copy of this instance to another of the same type.
        /// </summary>
        /// <returns>
        /// A clone of this instance.
        /// </returns>
        public SetOltIPMulticastMonitorCopyResponse Clone()
        {
            // A new instance is filled field by field; with only a value-type field the copy
            // shares nothing with the source.
            SetOltIPMulticastMonitorCopyResponse _result = new SetOltIPMulticastMonitorCopyResponse();
            _result.DomainId = this.DomainId;
            return _result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Gets the <see cref="GetOltIPMulticastMonitorCopyRequest"/> that would generate this <see cref="SetOltIPMulticastMonitorCopyResponse"/>.
        /// </summary>
        /// <returns>The <see cref="GetOltIPMulticastMonitorCopyRequest"/></returns>
        public GetOltIPMulticastMonitorCopyRequest ToGetRequest()
        {
            // Carries the domain over so the derived get request reads back the same domain this
            // set reply answered for.
            GetOltIPMulticastMonitorCopyRequest _request = new GetOltIPMulticastMonitorCopyRequest();
            _request.DomainId = this.DomainId;
            return _request;
        }
    }

    /// <summary>
    /// Registers the set request and response pair under message 0x015d and links it to the getter
    /// at 0x015c.
    /// </summary>
    internal sealed class SetOltIPMulticastMonitorCopyDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get
            {
                return typeof(SetOltIPMulticastMonitorCopyRequest);
            }
        }

        public override Type ResponseType
        {
            get
            {
                return typeof(SetOltIPMulticastMonitorCopyResponse);
            }
        }

        public override ushort MessageID
        {
            get
            {
                return 0x015d;
            }
        }

        public override string ShortName
        {
            get
            {
                return "SetOltIPMulticastMonitorCopy";
            }
        }

        public override string LongName
        {
            get
            {
                return "Set OLT IP Multicast Monitor Copy";
            }
        }

        public override string Description
        {
            get
            {
                return "IGMP frame copy -- See host interface document for detailed information";
            }
        }

        public override ICategory Category
        {
            get
            {
                return Ixnedex.Host.Messages.Tip.Categories.Igmp;
            }
        }

        public override IMessageLink MessageLink
        {
            get
            {
                // The getter link and both converters name 0x015c; keep them in step if the
                // getter's ID changes.
                return new MessageLink(MessageLinkType.Getter, 0x015c);
            }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltIPMulticastMonitorCopyRequest, GetOltIPMulticastMonitorCopyResponse>("To Get OLT IP Multicast Monitor Copy Response", 0x015c, ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A set reply converts into the matching get request, and a set request into the
                // matching get reply.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOltIPMulticastMonitorCopyResponse, GetOltIPMulticastMonitorCopyRequest>("To Get OLT IP Multicast Monitor Copy Request", 0x015c, ToGetRequest)
                };
            }
        }

        private static GetOltIPMulticastMonitorCopyResponse ToGetResponse(SetOltIPMulticastMonitorCopyRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOltIPMulticastMonitorCopyRequest ToGetRequest(SetOltIPMulticastMonitorCopyResponse source)
        {
            return source.ToGetRequest();
        }
    }
}
