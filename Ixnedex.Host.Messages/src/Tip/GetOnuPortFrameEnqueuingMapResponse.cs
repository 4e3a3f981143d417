using System;
using System.Linq;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// A response class for GetOnuPortFrameEnqueuingMap.
    /// </summary>
    /// <remarks>This message response class was auto-generated and should not be modified directly.</remarks>
    public class GetOnuPortFrameEnqueuingMapResponse : GetOnuPortFrameEnqueuingMapResponseBase, IMessageResponse, IEquatable<GetOnuPortFrameEnqueuingMapResponse>
    {
        /// <summary>
        /// Class constructor.
        /// </summary>
        public GetOnuPortFrameEnqueuingMapResponse() { }

        /// <summary>
        /// Must stay equal to the request's identifier 197 so the pair is matched.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 197; } }


        /// <summary>
        /// Performs a field-by-field comparison using the equality comparer for each field.
        /// </summary>
        /// <param name="other">The object to compare to.</param>
        /// <returns>Whether the two objects have equivelant values.</returns>
        new public bool Equals(GetOnuPortFrameEnqueuingMapResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Packs the fields in this class into the byte stream in the order they are defined.
        /// </summary>
        /// <param name="writer">The binary stream to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Determines the number of bytes required to pack the entires in the current classes.
        /// </summary>
        /// <returns>The number of bytes to be required when this class is packed.</returns>
        public override int GetByteLength()
        {
            int runningTotal = 0;
            runningTotal += base.GetByteLength();
            return runningTotal;
        }

        /// <summary>
        /// Unpacks the fields in this class from the byte stream in the order they are defined.
        /// </summary>
        /// <param name="reader">The binary stream to unpack from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns a duplicate instance of the current object.
        /// </summary>
        /// <returns>A deep copy of the current object. Not a reference.</returns>
        new public GetOnuPortFrameEnqueuingMapResponse Clone()
        {
            GetOnuPortFrameEnqueuingMapResponse ret = new GetOnuPortFrameEnqueuingMapResponse();
            ret.OnuPort = this.OnuPort.Clone();
            ret.DefaultPri = this.DefaultPri;
            ret.Reserved = this.Reserved;
            // The table list is cloned so the copy does not share entries with this response.
            ret.Tables = this.Tables.Clone();
            return ret;
        }

        /// <summary>
        /// Returns a generic duplicate instance of the current object.
        /// </summary>
        /// <returns>A deep copy of the current object. Not a reference.</returns>
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Gets a request message instance that matches this response.
        /// </summary>
        /// <returns>A request message with the fields set to match this response.</returns>
        public SetOnuPortFrameEnqueuingMapRequest ToSetRequest()
        {
            // Copies every response field into a set request, so a read map can be written back
            // unchanged or after editing.
            SetOnuPortFrameEnqueuingMapRequest ret = new SetOnuPortFrameEnqueuingMapRequest();
            ret.OnuPort = this.OnuPort.Clone();
            ret.DefaultPri = this.DefaultPri;
            ret.Reserved = this.Reserved;
            ret.Tables = this.Tables.Clone();
            return ret;
        }
    }
}
