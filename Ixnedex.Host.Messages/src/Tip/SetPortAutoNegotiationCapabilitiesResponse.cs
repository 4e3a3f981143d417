using System;
using System.Linq;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Reply to message 0x81. It carries only the echoed OnuPort, which
    /// SetPortAutoNegotiationCapabilitiesRequest.SendResult checks against the request.
    /// </summary>
    public class SetPortAutoNegotiationCapabilitiesResponse : SetPortAutoNegotiationCapabilitiesResponseBase, IMessageResponse, IEquatable<SetPortAutoNegotiationCapabilitiesResponse>
    {
        /// <summary>
        /// Basic constructor that initializes the lists and payloads
        /// </summary>
        public SetPortAutoNegotiationCapabilitiesResponse()
            : base()
        {

        }


        #region IMessagePart Members
        ushort IMessagePart.MessageID
        {
            get
            {
                // Must equal the request's ID 0x81 so the reply pairs with its request.
                return 0x81;
            }
        }
        #endregion

        #region Utilities.IEquatable<SetPortAutoNegotiationCapabilitiesResponse> Members
        /// <summary>
        /// Whether this message is equal to another
        /// </summary>
        /// <returns>Whether this message is equal to another</returns>
        public bool Equals(SetPortAutoNegotiationCapabilitiesResponse other)
        {
            if ((object)other == null) { return false; }

            // No fields beyond the base, so equality is the base OnuPort comparison.
            return base.Equals(other);
        }
        #endregion


        #region Utilities.IPackable Members
        /// <summary>
        /// Expand this message into the binary buffer.
        /// This method may or may not handle any underlying fragmentation or detect buffer overflows.
        /// </summary>
        /// <param name="writer"><see cref="System.IO.BinaryWriter"/> to write this into</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        /// <summary>
        /// Unpack a binary buffer into this message.  Buffer must be at least the proper length.
        /// </summary>
        /// <param name="reader"><see cref="System.IO.BinaryReader"/> to read into this</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region Utilities.IHasByteLength Members
        /// <summary>
        /// Get the total byte length of this object 
        /// </summary>
        /// <returns>The byte length of this object</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }
        #endregion

        #region ICloneable Members
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>The copy</returns>
        public SetPortAutoNegotiationCapabilitiesResponse Clone()
        {
            var result = new SetPortAutoNegotiationCapabilitiesResponse();

            // OnuPort is the only state, cloned so the copy owns its own PortLabel.
            result.OnuPort = this.OnuPort.Clone();

            return result;
        }
        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>The copy</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Create a get request message from this response.
        /// </summary>
        /// <returns>request object</returns>
        public GetPortAutoNegotiationCapabilitiesRequest ToGetRequest()
        {
            // The get request (0x80) needs only the port ID, so the echoed port becomes the query
            // for reading back the capabilities.
            var result = new GetPortAutoNegotiationCapabilitiesRequest();
            result.OnuPort = this.OnuPort.Clone();
            return result;
        }
    }
}
