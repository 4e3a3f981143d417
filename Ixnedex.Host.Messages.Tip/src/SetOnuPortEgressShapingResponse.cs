using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message class for Tip Set ONU port egress shaping response messages
    /// </summary>
    public sealed class SetOnuPortEgressShapingResponse : PackableBase, IMessageResponse, IEquatable<SetOnuPortEgressShapingResponse>
    {
        #region Fields
        private TaggedLabelBase target;
        #endregion

        #region Construction
        /// <summary>
        /// Creates a new instance of the SetOnuPortEgressShapingResponse class
        /// </summary>
        public SetOnuPortEgressShapingResponse()
        {
            // Starts with an unknown label so Target is never null before Unpack runs.
            target = new TaggedLabelUnknown();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Accesses the underlying target field
        /// </summary>
        /// <value>The value of the target field</value>
        public TaggedLabelBase Target
        {
            get { return target; }
            set
            {
                // Equals, Pack and GetByteLength dereference Target without checking, so null is
                // refused here.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
            }
        }
        #endregion

        /// <summary>
        /// Gets the message ID of this message part
        /// </summary>
        ushort IMessagePart.MessageID
        { get { return 202; } }

        /// <summary>
        /// Determines if this message is identical to another message
        /// </summary>
        /// <param name="other">The message to compare to this instance</param>
        /// <returns>True if the value of the supplied message is equal to this message, otherwise false</returns>
        /// <remarks>A null reference is never equal to an instance</remarks>
        public bool Equals(SetOnuPortEgressShapingResponse other)
        {
            // A null other gives false instead of a NullReferenceException.
            if (other == null)
            {
                return false;
            }
            else
            {
                return
                    this.Target.Equals(other.Target);
            }
        }

        /// <summary>
        /// Packs this response into binary
        /// </summary>
        /// <param name="writer">The writer to write the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The response body is only the target label; the set reply echoes no parameters.
            this.Target.Pack(writer);
        }

        /// <summary>
        /// Unpacks this response from binary
        /// </summary>
        /// <param name="reader">The reader to read the bytes from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Replaced rather than unpacked in place because StaticUnpack chooses the label
            // subtype from the bytes.
            this.Target = TaggedLabelBase.StaticUnpack(reader);
        }

        /// <summary>
        /// Determines the byte length of an unpacked response
        /// </summary>
        /// <returns>The number of bytes in this response</returns>
        public int GetByteLength()
        {
            var length = 0;
            length += this.Target.GetByteLength();
            return length;
        }

        /// <summary>
        /// Creates a deep copy of this response
        /// </summary>
        /// <returns>A new SetOnuPortEgressShapingResponse instance that contains the same values as this instance</returns>
        public SetOnuPortEgressShapingResponse Clone()
        {
            var copy = new SetOnuPortEgressShapingResponse();

            // Cloned so the copy shares no label instance with this response.
            copy.Target = (TaggedLabelBase)this.Target.Clone();

            return copy;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Constructs a request for the corresponding get message with the same top level fields
        /// </summary>
        /// <returns>GetOnuPortEgressShapingRequest</returns>
        public GetOnuPortEgressShapingRequest ToGetRequest()
        {
            // Only the target is copied because a get request carries nothing else; the parameters
            // come back in the get response.
            var request = new GetOnuPortEgressShapingRequest();

            request.Target = (TaggedLabelBase)this.Target.Clone();

            return request;
        }
    }
}
