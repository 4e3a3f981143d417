/*
 * Response side of message 0x0118. Packing, unpacking, equality and byte length all defer to the
 * base class unchanged, and this layer adds the message ID, cloning and conversion to the matching
 * Delete response.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Response message
    /// </summary>
    public class AddTelbezoOnuPortMulticastGroupsResponse :
        AddTelbezoOnuPortMulticastGroupsResponseBase,
        IMessageResponse,
        ICloneable,
        IEquatable<AddTelbezoOnuPortMulticastGroupsResponse>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public AddTelbezoOnuPortMulticastGroupsResponse() { }

        #region IMessageResponse Members

        /// <summary>
        /// Explicit implementation, so the ID is reachable only through IMessagePart. It must stay
        /// equal to the 0x0118 used by the descriptor and the request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)0x0118; } }

        #endregion

        #region IPackable and binary methods

        /// <summary>
        /// A null argument returns false before base.Equals is reached.
        /// </summary>
        public bool Equals(AddTelbezoOnuPortMulticastGroupsResponse other)
        {
            if (other == null) return false;

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }

        #endregion

        /// <summary>
        /// Builds a new response holding a cloned TargetPort, the one field the descriptor lists
        /// for responses.
        /// </summary>
        public AddTelbezoOnuPortMulticastGroupsResponse Clone()
        {
            var result = new AddTelbezoOnuPortMulticastGroupsResponse();
            result.TargetPort = TargetPort.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Used by the descriptor's response converter; the Delete response gets its own clone of
        /// TargetPort.
        /// </summary>
        public DeleteTelbezoOnuPortMulticastGroupsResponse ToDeleteResponse()
        {
            var deleteResponse = new DeleteTelbezoOnuPortMulticastGroupsResponse();
            deleteResponse.TargetPort = TargetPort.Clone();
            return deleteResponse;
        }
    }
}
