using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Gets the EPON strobes parameters.
    /// </summary>
    public class GetOltEponStrobesParametersResponse: GetOltEponStrobesParametersResponseBase, IMessageResponse, ICloneable, IEquatable<GetOltEponStrobesParametersResponse>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GetOltEponStrobesParametersResponse"/> class.
        /// </summary>
        public GetOltEponStrobesParametersResponse()
        
      {
      }

        /// <summary>
        /// ID number of this message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // This is the same ID 361 as the request, which is how the framework pairs the two.
            get { return 361; }
        }

        /// <summary>
        /// Determines whether this response equals another one.
        /// </summary>
        /// <param name="other">The response to compare with</param>
        /// <returns>True if both responses hold the same values</returns>
        public bool Equals(GetOltEponStrobesParametersResponse other)
        {
            // Like the request, this uses a reference null check that cannot be diverted by an
            // operator overload.
            if ((object)other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        /// <summary>
        /// Writes this message to a binary stream.
        /// </summary>
        /// <param name="writer">Writer to write to</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Reads this message from a binary stream.
        /// </summary>
        /// <param name="reader">Reader to read from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the length of this message in bytes.
        /// </summary>
        /// <returns>The byte length</returns>
        public override int GetByteLength()
        {
            // Tied to the base Pack and Unpack. Keep all three in step when the field layout
            // changes.
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Creates a copy of this response.
        /// </summary>
        /// <returns>The copy</returns>
        public GetOltEponStrobesParametersResponse Clone()
        {
            // Every reference field is cloned so the copy shares no mutable state. The two
            // polarities are assigned directly and are not cloned.
            GetOltEponStrobesParametersResponse copy = new GetOltEponStrobesParametersResponse();
            copy.Port = Port.Clone();
            copy.Agc = Agc.Clone();
            copy.Cdr = Cdr.Clone();
            copy.FirstReceive = FirstReceive.Clone();
            copy.SecondReceive = SecondReceive.Clone();
            copy.RangingPeriod = RangingPeriod.Clone();
            copy.RangingOffset = RangingOffset.Clone();
            copy.RangingPolarity = RangingPolarity;
            copy.UnassignedGrantOffset = UnassignedGrantOffset.Clone();
            copy.UnassignedGrantPolarity = UnassignedGrantPolarity;
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts this response to the matching set request.
        /// </summary>
        /// <returns>The set request</returns>
        public SetOltEponStrobesParametersRequest ToSetRequest()
        {
            // Copies the same ten fields as Clone, so that a value read from a port can be written
            // back unchanged with message 362. Any new field must be added here and in Clone.
            SetOltEponStrobesParametersRequest converted = new SetOltEponStrobesParametersRequest();
            converted.Port = Port.Clone();
            converted.Agc = Agc.Clone();
            converted.Cdr = Cdr.Clone();
            converted.FirstReceive = FirstReceive.Clone();
            converted.SecondReceive = SecondReceive.Clone();
            converted.RangingPeriod = RangingPeriod.Clone();
            converted.RangingOffset = RangingOffset.Clone();
            converted.RangingPolarity = RangingPolarity;
            converted.UnassignedGrantOffset = UnassignedGrantOffset.Clone();
            converted.UnassignedGrantPolarity = UnassignedGrantPolarity;
            return converted;
        }
        }
}
