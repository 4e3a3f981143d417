using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Reply to the DHCP option 82 read, holding the target link and the raw option bytes from the
    /// base class.
    /// </summary>
    public class GetDhcpOption82DataResponse : GetDhcpOption82DataResponseBase, IMessageResponse, ICloneable, IEquatable<GetDhcpOption82DataResponse>
    {
        #region Constructors
        public GetDhcpOption82DataResponse()
        {
        }
        #endregion

        #region IMessagePart overrides
        /// <summary>
        /// Same ID as the request, so the framework can match this reply to it.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort) ExtendedMessageID.GetDhcpOption82Data; } }
        #endregion

        #region IEquatable<GetDhcpOption82DataResponse> Members

        public bool Equals(GetDhcpOption82DataResponse other)
        {
            if ((object)other == null) return false;

            return base.Equals(other);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Writes the packet to a memory writer based on the packed data object values.
        /// </summary>
        /// <param name="writer">The writer to copy the request to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Reads the packet from a memory reader and sets the values in this packed data object.
        /// </summary>
        /// <param name="reader">The reader to copy the request from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Calculates the length of the packet in bytes when packed.
        /// Must be equal to the number of bytes created when Pack() is called. Must not account for TPID/LPID.
        /// Must always be equivalent to the length of the Request/ResponseBase base class PackLength
        /// </summary>
        /// <returns>The length of the packet in bytes.</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #endregion       

        #region ICloneable Members

        /// <summary>
        /// Returns a deep copy of this class's values.
        /// </summary>
        /// <returns>A deep copy of this class.</returns>
        public GetDhcpOption82DataResponse Clone()
        {
            GetDhcpOption82DataResponse retVal = new GetDhcpOption82DataResponse();
            retVal.Target = Target.Clone();
            // Data is cloned too, so edits to the copy's bytes do not change this reply.
            retVal.Data = Data.Clone();
            return retVal;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region ToSetRequest
        /// <summary>
        /// Returns a SetDhcpOption82DataRequest that is a deep copy of this class's values.
        /// </summary>
        /// <returns>A SetDhcpOption82DataRequest that is a deep copy of this class.</returns>
        public SetDhcpOption82DataRequest ToSetRequest()
        {
            // Copies target and data into a set request so a reading can be written back to the
            // same link.
            return new SetDhcpOption82DataRequest()
            {
                Target = Target.Clone(),
				Data = Data.Clone(),
            };
        }
        #endregion

    }
}
