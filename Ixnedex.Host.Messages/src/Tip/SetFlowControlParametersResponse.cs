using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Tip message SetFlowControlParameters response.
    /// </summary>
    public class SetFlowControlParametersResponse : GetFlowControlParametersRequestBase, IMessageResponse, IEquatable<SetFlowControlParametersResponse>
    {
        /// <summary>
        /// Empty constructor for creating a new instance of the
        /// <see cref="SetFlowControlParametersResponse"/> class.
        /// </summary>
        public SetFlowControlParametersResponse()
        {
        }



#region IMessagePart Members

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        /// <value>The message ID.</value>
        ushort IMessagePart.MessageID
        {
            // Same ID as the request; the matching get request uses 0x000E.
            get { return 0x000F; }
        }
        #endregion


#region Packable Methods

        /// <summary>
        /// Determines if this object equals another.
        /// </summary>
        /// <param name="other">other object.</param>
        /// <returns>true if this object and <paramref name="other"/> are equal.</returns>
        public bool Equals(SetFlowControlParametersResponse other)
        {
            if ((object)other == null) { return false; }
            // This class adds no fields, so equality rests on the base class, which compares Port.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the object to bytes.
        /// </summary>
        /// <param name="writer">stream to pack bytes into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Uses the get-request layout, so only the Port ID field is on the wire.
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the object from bytes.
        /// </summary>
        /// <param name="reader">stream to unpack bytes from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the number of bytes needed to pack this object.
        /// </summary>
        /// <returns>number of bytes needed to pack object.</returns>
        public override int GetByteLength()
        {
            int length = 0;

            length += base.GetByteLength();

            return length;
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>cloned object.</returns>
        public SetFlowControlParametersResponse Clone()
        {
            // Port is the only field, so it is the only value copied.
            SetFlowControlParametersResponse clone = new SetFlowControlParametersResponse();
            clone.Port = Port.Clone();
            return clone;
        }

        /// <summary>
        /// Clones this object.
        /// </summary>
        /// <returns>cloned object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
#endregion

        /// <summary>
        /// Builds the get request that reads back the same port.
        /// </summary>
        public GetFlowControlParametersRequest ToGetRequest()
        {
            GetFlowControlParametersRequest response = new GetFlowControlParametersRequest();
            response.Port = Port.Clone();
            return response;
        }
    }
}
