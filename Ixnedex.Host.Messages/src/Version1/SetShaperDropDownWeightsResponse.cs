using System;
using System.IO;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Returns the shaper weights for the specified direction
    /// </summary>
    public class SetShaperDropDownWeightsResponse : GetShaperDropDownWeightsRequestBase, MessageFramework.IMessageResponse, ICloneable, IEquatable<SetShaperDropDownWeightsResponse>
    {
        #region constructors
        /// <summary>
        /// Create a new instance of SetShaperDropDownWeightsResponse with default values for all fields
        /// </summary>
        public SetShaperDropDownWeightsResponse()
            : base()
        {
        }
        #endregion constructors

        #region MessagePart Members

        /// <summary>
        /// This ID matches the request's 110 so the framework can pair them. The class reuses the
        /// one-field Get request layout.
        /// </summary>
        ushort MessageFramework.IMessagePart.MessageID
        {
            get { return 110; }
        }

        #endregion
        #region equality testing


        /// <summary>
        /// Determines if this object equals another object.  The test returns false if other is null
        /// Otherwise tests all fields except constants.
        /// </summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>True if other has the same field values</returns>
        public bool Equals(SetShaperDropDownWeightsResponse other)
        {
            if (other == null)
                return false;

            // Equality covers only Dir, since the class adds no fields.
            return base.Equals(other);
        }

        #endregion equality testing

        #region packing and unpacking
        /// <summary>
        /// A Message Framework helper function to convert message fields to wire format
        /// </summary>
        /// <remarks>
        /// <para>
        /// This function is created by the Message Framework.  It is called by the MessageFramework in order to produce
        /// a binary version of this field, or message, that can be used to communicate with the ONU.
        /// </para>
        /// </remarks>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// A Message Framework helper function to convert message fields from wire format to a message
        /// </summary>
        /// <remarks>
        /// <para>
        /// This function is created by the Message Framework.  It is called by the MessageFramework in order to produce
        /// a binary version of this field, or message, that can be used to communicate with the ONU.
        /// </para>
        /// </remarks>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Return the number of bytes used when this message is packed
        /// </summary>
        /// <remarks>
        /// <para>
        /// This method returns the length that the message is when packed for transmission.
        /// This length doesn't include any of the overhead necessary for transmission
        /// </para>
        /// </remarks>
        /// <returns>The number of bytes that the message is when packed for transmission</returns>
        public override int GetByteLength() 
        {
            // The total is 1 byte, the Dir value alone.
            int retVal = base.GetByteLength();

            return retVal;
        }
        #endregion packing and unpacking

        #region cloning
        /// <summary>
        /// Create a clone of the current SetShaperDropDownWeightsResponse object
        /// </summary>
        /// <returns>A new instance of the SetShaperDropDownWeightsResponse object set to all of the current object's values</returns>
        public SetShaperDropDownWeightsResponse Clone() {
            SetShaperDropDownWeightsResponse retVal = new SetShaperDropDownWeightsResponse();
            // Dir is a value type, so copying it is enough for an independent clone.
            retVal.Dir = this.Dir;
            return retVal;
        }

        /// <summary>
        /// Create a clone of the current SetShaperDropDownWeightsResponse object
        /// </summary>
        /// <returns>A new instance of the SetShaperDropDownWeightsResponse object set to all of the current object's values</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion cloning

        #region get/set conversions
        /// <summary>
        /// Create a new message structure for the Get request that goes with this very SetShaperDropDownWeightsResponse
        /// </summary>
        /// <returns>A new message of the type GetShaperDropDownWeightsRequest, with all the fields copied from the current message</returns>
        public GetShaperDropDownWeightsRequest ToGetRequest()
        {
            GetShaperDropDownWeightsRequest retVal = new GetShaperDropDownWeightsRequest();
            // Only the ID field is carried over, because the Get request holds nothing else.
            retVal.Dir = this.Dir;
            return retVal;
        }
        #endregion get/set conversions
    }
}
