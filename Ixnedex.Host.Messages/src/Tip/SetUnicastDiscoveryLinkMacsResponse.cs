using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Packable/Unpackable object for Unicast Discovery SetUnicastDiscoveryLinkMacsResponse messages.
    /// </summary>
    public class SetUnicastDiscoveryLinkMacsResponse : GetUnicastDiscoveryLinkMacsRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetUnicastDiscoveryLinkMacsResponse>
    {
        #region Ctors
        /// <summary>
        /// Create a new instance of the SetUnicastDiscoveryLinkMacsResponse object
        /// </summary>
        public SetUnicastDiscoveryLinkMacsResponse()
        {

        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Gets this messages ID number.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // This uses the same ID as the request; the descriptor pairs both under 534, and the
            // Get variant is 533.
            get { return 534; }
        }

        #endregion
        #region IEquatable<SetUnicastDiscoveryLinkMacsResponse> Members

        /// <summary>
        /// Compare this SetUnicastDiscoveryLinkMacsResponse to another.
        /// </summary>
        /// <param name="other">The SetUnicastDiscoveryLinkMacsResponse to compare to.</param>
        /// <returns>True if all values are equal, otherwise false.</returns>
        public bool Equals(SetUnicastDiscoveryLinkMacsResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // This class adds no fields, so equality is only the port comparison made by the base
            // class.
            return base.Equals(other);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Pack the SetUnicastDiscoveryLinkMacsResponse to an IO writer.
        /// </summary>
        /// <param name="writer">The IO writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The body is just the port label; there is no status or payload field after it.
            base.Pack(writer);
        }

        #endregion

        #region IUnpackable Members

        /// <summary>
        /// Unpack the SetUnicastDiscoveryLinkMacsResponse from an IO reader.
        /// </summary>
        /// <param name="reader">The IO reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Return the number of bytes in the SetUnicastDiscoveryLinkMacsResponse when it is packed.
        /// </summary>
        /// <returns>The number of bytes the packet will occupy when packed.</returns>
        public override int GetByteLength()
        {
            // Equals the base length, which is a fixed 8 bytes.
            int length = base.GetByteLength();

            return length;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clone this SetUnicastDiscoveryLinkMacsResponse.
        /// </summary>
        /// <returns>A copy of this SetUnicastDiscoveryLinkMacsResponse.</returns>
        public SetUnicastDiscoveryLinkMacsResponse Clone()
        {
            SetUnicastDiscoveryLinkMacsResponse result = new SetUnicastDiscoveryLinkMacsResponse();
            // Clones the label so that the copy and the original never share a mutable PortLabel.
            result.OltEponPort = this.OltEponPort.Clone();

            return result;
        }

        /// <summary>
        /// Create a copy of this SetUnicastDiscoveryLinkMacsResponse.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        #region ToMessageObjectMethods

        /// <summary>
        /// Convert this response object into a request object of type GetUnicastDiscoveryLinkMacsRequest.
        /// </summary>
        /// <returns>An equivalent GetUnicastDiscoveryLinkMacsRequest for this object.</returns>  
        public GetUnicastDiscoveryLinkMacsRequest ToGetRequest()
        {
            GetUnicastDiscoveryLinkMacsRequest result = new GetUnicastDiscoveryLinkMacsRequest();

            // The set response carries only the port, so the Get request built from it has the
            // same identity and no other data.
            result.OltEponPort = this.OltEponPort.Clone();

            return result;
        }

        #endregion //ToMessageObjectMethods

    }
}
