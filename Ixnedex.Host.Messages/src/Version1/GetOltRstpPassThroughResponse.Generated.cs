using System;
using System.Linq;
using Utilities;


namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Represents a strongly typed response for GetOltRstpPassThrough.
    /// </summary>
    /// <remarks>This class is suitable for direct use.  Inherit from this class only if you must override default
    /// message behavior.</remarks>
    public class GetOltRstpPassThroughResponse : GetOltRstpPassThroughResponseBase, Ixnedex.Host.MessageFramework.IMessageResponse, System.ICloneable, System.IEquatable<GetOltRstpPassThroughResponse>
    {
   

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOltRstpPassThroughResponse"/> class.
        /// </summary>
        public GetOltRstpPassThroughResponse()
            : base()
        {

  
        }

        /// <summary>
        /// The response uses the request's ID, since requests and responses are matched by that
        /// single number.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return Ixnedex.Host.Messages.Version1.MessageIDMap.GetOltRstpPassThroughRequest;
            }
        }

        /// <summary>
        /// Determines if this instance of <c>GetOltRstpPassThroughResponse</c> is equal to another.
        /// </summary>
        /// <param name="other">The instance to test equality with.</param>
        /// <returns><c>true</c> if all field values are equal; otherwise, <c>false</c>.</returns>
        public bool Equals(GetOltRstpPassThroughResponse other)
        {
            if (other == null)
            {
                return false;
            }
            // All fields live on the base class, so its comparison is the whole test.
            return base.Equals(other);
        }

        /// <summary>
        /// Packs this message into the output stream.
        /// </summary>
        /// <param name="writer">The BinaryWriter to send output to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks this message from an input stream.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the length of the packed version of the message.
        /// </summary>
        /// <returns>The number of bytes that would be initialized if either <c>Pack</c> or
        /// <c>UnpackFrom</c> were used on this instance.</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }
        /// <summary>
        /// Initializes a new instance of <c>GetOltRstpPassThroughResponse</c> with the values
        /// of this instance.
        /// </summary>
        /// <returns>A <c>GetOltRstpPassThroughResponse</c> with the same field values.</returns>
        public GetOltRstpPassThroughResponse Clone()
        {
            GetOltRstpPassThroughResponse result = new GetOltRstpPassThroughResponse();
            result.Target = this.Target.Clone();
            // Both fields are cloned so that the copy never shares structures with the original.
            result.Param = this.Param.Clone();
            return result;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }

        /// <summary>
        /// Initializes a new instance of <c>SetOltRstpPassThroughRequest</c> with the field
        /// values of this instance.
        /// </summary>
        /// <returns>A <c>SetOltRstpPassThroughRequest</c> with the same field values.</returns>
        public SetOltRstpPassThroughRequest ToSetRequest()
        {
            // The write request takes every field from the read, so writing back unchanged values
            // leaves the port's settings as they were.
            SetOltRstpPassThroughRequest result = new SetOltRstpPassThroughRequest();
            result.Target = this.Target.Clone();
            result.Param = this.Param.Clone();
            return result;
        }
    }
}
