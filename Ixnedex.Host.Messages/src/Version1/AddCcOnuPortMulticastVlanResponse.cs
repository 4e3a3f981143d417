using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Response for message 0x0115; it derives from the get-request base, so it carries only
    /// TargetPort.
    /// </summary>
    public class AddCcOnuPortMulticastVlanResponse : GetCcOnuPortMulticastVlanRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<AddCcOnuPortMulticastVlanResponse>
    {
        #region Helper Types

        #endregion

        /// <summary>
        ///  Default constructor.
        /// </summary>
        public AddCcOnuPortMulticastVlanResponse()
        {}

        /// <summary>
        /// Must equal the request's 0x0115 so the two are paired.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x0115; } }


        /// <summary>
        ///  Tests equality of two AddCcOnuPortMulticastVlanResponse packets
        /// </summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>Whether or not the packets are identical.</returns>
        public Boolean Equals(AddCcOnuPortMulticastVlanResponse other)
        {
            if(ReferenceEquals(other, null)) return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Pack the content of the struct into the provided stream.
        /// </summary>
        /// <param name="writer">Where the buffer is written to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpack the content of the struct from a provided buffer.
        /// </summary>
        /// <param name="reader">Where the buffer is read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the number of bytes required to store this packet.
        /// </summary>
        /// <returns>The number of bytes required to store this packet</returns>
        public override int GetByteLength()
        {
            int currentLength = base.GetByteLength();

            return currentLength + 0;
        }
        #region ICloneable Members

        /// <summary>
        /// Performs a deep copy of this instance.
        /// </summary>
        /// <returns>A deep copy of this instance</returns>
        public new AddCcOnuPortMulticastVlanResponse Clone()
        {
            var theClone = new AddCcOnuPortMulticastVlanResponse();
            // Only TargetPort is copied, since this response carries no VLAN list.
            theClone.TargetPort = TargetPort.Clone();

            return theClone;
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        /// <summary>
        /// Clones this instance to a GetCcOnuPortMulticastVlanRequest instance.
        /// </summary>
        public GetCcOnuPortMulticastVlanRequest ToGetRequest()
        {
            // Turns an add reply into a get request for the same port, for example to read back
            // the VLANs now on it.
            var theClone = new GetCcOnuPortMulticastVlanRequest();
            theClone.TargetPort = TargetPort.Clone();
            
            return theClone;
        }
        /// <summary>
        /// Clones this instance to a DeleteCcOnuPortMulticastVlanResponse instance.
        /// </summary>
        public DeleteCcOnuPortMulticastVlanResponse ToDeleteResponse()
        {
            var theClone = new DeleteCcOnuPortMulticastVlanResponse();
            theClone.TargetPort = TargetPort.Clone();
            
            return theClone;
        }
    }
}
