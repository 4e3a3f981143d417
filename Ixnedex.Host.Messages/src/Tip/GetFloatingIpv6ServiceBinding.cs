using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///     A response to a
    ///     <see cref="GetFloatingIpv6ServiceBindingRequest" />
    /// </summary>
    /// <remarks />
    public class GetFloatingIpv6ServiceBindingResponse : GetFloatingIpv6ServiceBindingResponseBase, IMessageResponse, IMessagePart,
                                                         IEquatable<GetFloatingIpv6ServiceBindingResponse>
    {
        /// <summary>
        /// Constructs a new <see cref="GetFloatingIpv6ServiceBindingResponse"/>.
        /// </summary>
        public GetFloatingIpv6ServiceBindingResponse()
        {}

        #region IMessagePart Members

        /// <summary>
        ///     See MessageDescriptors.MessageIDs
        /// </summary>
        /// <value></value>
        UInt16 IMessagePart.MessageID
        {
            // The request and the response share message ID 490; the matching set messages use
            // 491, as the descriptor's converters show.
            get { return 490; }
        }

        #endregion

        #region IEquatable<GetFloatingIpv6ServiceBindingResponse> Members

        /// <summary>
        ///     Indicates whether the current object is equal to another object of
        ///     the same type.
        /// </summary>
        /// <param name="other">
        ///     An object to compare with this object.
        /// </param>
        /// <returns>
        ///     true if the current object is equal to the <paramref name="other" />
        ///     parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetFloatingIpv6ServiceBindingResponse other)
        {
            // A null argument is never equal, so base.Equals is only reached with a real instance.
            if (ReferenceEquals(other, null))
                return false;

            return base.Equals(other);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Write binary-encoded data about itself to the write buffer.
        /// </summary>
        /// <param name="writer">The target buffer to write encoded data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Read binary-encoded data from the buffer and unpack it into itself.
        /// </summary>
        /// <param name="reader">The source buffer to read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Find the byte length of the packed version of this data.
        /// </summary>
        /// <returns>The number of bytes that will be written in <see cref="Pack"/>.</returns>
        public override int GetByteLength()
        {
            // No fields are added here, so the packed length is exactly the base length; Pack and
            // Unpack likewise defer to the base unchanged.
            var s = base.GetByteLength();
            return s;
        }

        #endregion

        #region ICloneable methods

        /// <summary>
        /// Creates a new <see cref="GetFloatingIpv6ServiceBindingResponse"/> with the same values as this one.
        /// </summary>
        /// <returns>A new copy of this <see cref="GetFloatingIpv6ServiceBindingResponse"/></returns>
        public new GetFloatingIpv6ServiceBindingResponse Clone()
        {
            // Each field is cloned rather than assigned so the copy shares no Duid or Ipv6Address
            // instance with this response.
            var n = new GetFloatingIpv6ServiceBindingResponse();
            n.Duid = Duid.Clone();
            n.ClientAddr = ClientAddr.Clone();
            return n;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        
        /// <summary>
        /// Creates a new <see cref="SetFloatingIpv6ServiceBindingRequest"/> from this structure.
        /// </summary>
        /// <returns>A new <see cref="SetFloatingIpv6ServiceBindingRequest"/> formed from this response..</returns>
        public SetFloatingIpv6ServiceBindingRequest ToSetRequest()
        {
        // Only the response carries the Duid and address, so this conversion is how a read binding
        // becomes a request that writes it back; the fields are cloned so the new request does not
        // alias this response.
        var n = new SetFloatingIpv6ServiceBindingRequest();
            n.Duid = Duid.Clone();
            n.ClientAddr = ClientAddr.Clone();
            return n;
        }
    }

    /// <summary>
    /// Registers message 490 with the framework, ties the request and response types together, and
    /// offers converters to the set messages with ID 491.
    /// </summary>
    internal class GetFloatingIpv6ServiceBindingDescriptor : MessageDescriptor
    {
        private static SetFloatingIpv6ServiceBindingResponse ToSetResponse(GetFloatingIpv6ServiceBindingRequest source)
        {
                return source.ToSetResponse();
        }

        private static SetFloatingIpv6ServiceBindingRequest ToSetRequest(GetFloatingIpv6ServiceBindingResponse source)
        {
            return source.ToSetRequest();
        }

        public GetFloatingIpv6ServiceBindingDescriptor()
            :base(
                typeof(GetFloatingIpv6ServiceBindingRequest),
                typeof(GetFloatingIpv6ServiceBindingResponse),
                490,
                "GetFloatingIpv6ServiceBinding",
                "Get Floating IPv6 Service Binding",
                "Manage IPv6 floating service binding",
                Categories.Layer3)
        {}

        /// <summary>
        /// A get request converts to a set response, and a get response converts to a set request;
        /// both targets use ID 491.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                yield return new MessageConverter<GetFloatingIpv6ServiceBindingRequest, SetFloatingIpv6ServiceBindingResponse>("Set Floating IPv6 Service Binding Response", 491, ToSetResponse);
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                yield return new MessageConverter<GetFloatingIpv6ServiceBindingResponse, SetFloatingIpv6ServiceBindingRequest>("Set Floating IPv6 Service Binding Request", 491, ToSetRequest);
            }
        }

        /// <summary>
        /// Both fields belong to the response only; the request has no fields, so no request or ID
        /// field list is returned.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetFloatingIpv6ServiceBinding_Response_DuidFieldDescriptor();
            yield return new GetFloatingIpv6ServiceBinding_Response_ClientAddrFieldDescriptor();
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetFloatingIpv6ServiceBinding_Response_DuidFieldDescriptor();
            yield return new GetFloatingIpv6ServiceBinding_Response_ClientAddrFieldDescriptor();
        }
    }

    #region Field Descriptors

    // ResponseField DUID 
    internal class GetFloatingIpv6ServiceBinding_Response_DuidFieldDescriptor : FieldDescriptor<Duid, GetFloatingIpv6ServiceBindingResponseBase>
    {
        public GetFloatingIpv6ServiceBinding_Response_DuidFieldDescriptor()
            : base(
            "Duid",
            "Duid",
            "Client DUID")
        {}

        /// <summary>
        /// The descriptor reads and writes through the base type, so it works on any response
        /// derived from it.
        /// </summary>
        public override Ixnedex.Host.Messages.Tip.Structures.Duid GetValue(GetFloatingIpv6ServiceBindingResponseBase parent)
        {
            return parent.Duid;
        }

        public override void SetValue(GetFloatingIpv6ServiceBindingResponseBase parent, Duid value)
        {
            parent.Duid = value;
        }
    }
    // ResponseField ClientAddr 
    internal class GetFloatingIpv6ServiceBinding_Response_ClientAddrFieldDescriptor : FieldDescriptor<Ipv6Address, GetFloatingIpv6ServiceBindingResponseBase>
    {
        public GetFloatingIpv6ServiceBinding_Response_ClientAddrFieldDescriptor()
            : base(
            "ClientAddr",
            "Client Addr",
            "Floating client IPv6 address")
        {}

        public override Ipv6Address GetValue(GetFloatingIpv6ServiceBindingResponseBase parent)
        {
            return parent.ClientAddr;
        }

        public override void SetValue(GetFloatingIpv6ServiceBindingResponseBase parent, Ipv6Address value)
        {
            parent.ClientAddr = value;
        }
    }
    #endregion
}
