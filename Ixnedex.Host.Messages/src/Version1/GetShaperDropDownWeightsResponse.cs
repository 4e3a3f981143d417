using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Linq;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// The response to GetShaperDropDownWeightsRequest. SendResult compares its Dir with the
    /// request's Dir.
    /// </summary>
    [MessageResponseDescriptor( "GetShaperDropDownWeights", "Get Shaper Drop Down Weights", "Get the device's current shaper drop down weights"
		)]
    public class GetShaperDropDownWeightsResponse : GetShaperDropDownWeightsResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetShaperDropDownWeightsResponse>
    {

        #region IMessagePart Implementation

        /// <summary>
        /// Must equal the request's message ID 0x006D so the response is matched to its request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x006D; } }

        #endregion

        #region Equality

        public Boolean Equals( GetShaperDropDownWeightsResponse other )
        {
            if( (object)other == null ) return false;
            return base.Equals( other );
        }

        #endregion

        #region Packing/Unpacking/Byte Length

        /// <summary>
        /// Packs the class into binary form. 
        /// </summary>
        /// <param name="writer">The BinaryWriter to write the object to.</param>
        public override void Pack( BinaryWriter writer )
        {
            base.Pack( writer );
        }

        /// <summary>
        /// Unpacks the class from binary form.
        /// </summary>
        /// <param name="reader">The BinaryReader to read the object from.</param>
        public override void Unpack( BinaryReader reader )
        {
            base.Unpack( reader );
        }

        /// <summary>
        /// Gets the size of the class in binary bytes.
        /// </summary>
        /// <returns>The size of the class in binary bytes.</returns>
        public override Int32 GetByteLength()
        {
            Int32 length = base.GetByteLength();
            return length;
        }

        #endregion

        #region Cloning

        /// <summary>
        /// Clones this instance of this class.
        /// </summary>
        /// <returns>
        public GetShaperDropDownWeightsResponse Clone()
        {
            var cloned = new GetShaperDropDownWeightsResponse();
			cloned.Dir = Dir;
			// Weights is cloned so the copy does not share the weights object with the original;
			// this throws if Weights is null.
			cloned.Weights = Weights.Clone();
            return cloned;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Builds a set request from the values just read, so the read weights can be changed and
        /// written back. Weights is cloned, so later edits do not affect this response.
        /// </summary>
        public SetShaperDropDownWeightsRequest ToSetRequest()
        {
            var  setReq = new SetShaperDropDownWeightsRequest();
			setReq.Dir = Dir;
			setReq.Weights = Weights.Clone();
            return setReq;
        }
    }
}
