using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class for Packing and Unpacking a GetIpv4PortParameters Response Message.
    /// </summary>
    /// <seealso cref="IMessageResponse" />
    /// <seealso cref="IEquatable{T}"/>
    /// <seealso cref="ICloneable"/>
    public class GetIpv4PortParametersResponse : GetIpv4PortParametersResponseBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<GetIpv4PortParametersResponse>
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GetIpv4PortParametersResponse"/> class.
        /// </summary>
        public GetIpv4PortParametersResponse() : base() { }

        #endregion

        #region Properties
        /// <summary>
        /// Gets the Message ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x207; } }
        #endregion

        #region IEquatable<GetIpv4PortParametersResponse> and Value Semantics Members

        /// <summary>
        /// Determines whether the specified instance is value-equal to the current instance.
        /// </summary>
        /// <param name="other">The instance to compare.</param>
        /// <returns>true if the specified instance is value-equal; otherwise, false.</returns>
        public new bool Equals(GetIpv4PortParametersResponse other)
        {
            // Equality is decided by the base class; this overload adds only the null check.
            if (other == null) return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Serializes this instance.
        /// </summary>
        /// <param name="writer">Instance of BinaryWriter being used to write the data.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Serialization is left entirely to the base class. The fields and their order are
            // defined there.
            base.Pack(writer);
        }

        /// <summary>
        /// Deserializes an instance of class GetIpv4PortParametersResponse.
        /// </summary>
        /// <param name="reader">Instance of BinaryReader being used to read in the data.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the length of the data when packed into bytes.
        /// </summary>
        /// <returns>Length of the message.</returns>
        public override int GetByteLength()
        {
            // The length is taken unchanged from the base class.
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Creates a value-semantics copy of the current object.
        /// </summary>
        /// <returns>A deep-copy of the current object.</returns>
        public GetIpv4PortParametersResponse Clone()
        {
            // Every response field is copied. The port and address are cloned and Reserved is
            // copied by value, so the copy shares no objects with this instance.
            GetIpv4PortParametersResponse newObj = new GetIpv4PortParametersResponse();
            newObj.LnpPort = this.LnpPort.Clone();
            newObj.Sa = this.Sa.Clone();
            newObj.Reserved = this.Reserved;
            return newObj;
        }

        /// <summary>
        /// Creates a value-semantics copy of the current object.
        /// </summary>
        /// <returns>A deep-copy of the current object.</returns>
        /// <remarks>
        /// This method is implemented as a safe cast so that Clones can be made from farther
        /// down the class hierarchy without losing information.
        /// <para>
        /// Because of a missing language feature in the current C# specification, we must use explicit interface implementation
        /// to implement a covariant version of the IClonable interface, which hides the plain Clone method. In future versions
        /// of C# or .Net we will be able to work around this issue in other ways.
        /// </para>
        /// </remarks>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Creates an appropriate Request message based on the current message.
        /// </summary>
        public SetIpv4PortParametersRequest ToSetRequest()
        {
            // Builds a Set request that would write back exactly what was read. All three fields
            // are carried over, with reference fields cloned.
            SetIpv4PortParametersRequest request = new SetIpv4PortParametersRequest();
            request.LnpPort = this.LnpPort.Clone();
            request.Sa = this.Sa.Clone();
            request.Reserved = this.Reserved;
            return request;
        }
        #endregion
    }
}
