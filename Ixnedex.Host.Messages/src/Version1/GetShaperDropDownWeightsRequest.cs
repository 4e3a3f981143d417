using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using System.Linq;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Requests the shaper drop down weights for one direction. Dir is the only field, and the
    /// response must echo the same direction back.
    /// </summary>
    [MessageRequestDescriptor( "GetShaperDropDownWeights", "Get Shaper Drop Down Weights", "Get the device's current shaper drop down weights"
		 )]
    public class GetShaperDropDownWeightsRequest : GetShaperDropDownWeightsRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetShaperDropDownWeightsRequest>
    {

        #region Constructors

        public GetShaperDropDownWeightsRequest()
        {
        }

        /// <summary>
        /// Sets the direction that is sent in the request and later checked against the response.
        /// </summary>
        public GetShaperDropDownWeightsRequest( Direction dir )
            : this()
        {
            Dir = dir;
        }

        #endregion

        #region IMessagePart Implementation

        /// <summary>
        /// The request and its response share message ID 0x006D, which is how the two are paired.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x006D; } }

        #endregion

        #region Send Method With Send Result Class

        /// <summary>
        /// Represents the response to a GetShaperDropDownWeightsRequest message.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps the raw send result. When the send succeeds, the returned Dir must match the
            /// requested Dir, otherwise IDFieldMismatchException is thrown.
            /// </summary>
            internal SendResult( SendMessageResponse result )
                : base( result )
            {
                // The check only runs on success, because a failed result may not have a response
                // to compare.
                if( IsSuccess && !Request.Dir.Equals( Response.Dir ) )
                {
                    throw new IDFieldMismatchException( string.Format( "ID field mismatch! Dir value was {0}, is now {1}", Request.Dir, Response.Dir ) );
                }
            }
            /// <summary>
            /// Gets the resulting Request.
            /// </summary>
            public new GetShaperDropDownWeightsRequest Request { get { return (GetShaperDropDownWeightsRequest)base.Request; } }

            /// <summary>
            /// Gets the resulting Response.
            /// </summary>
            public new GetShaperDropDownWeightsResponse Response { get { return (GetShaperDropDownWeightsResponse)base.Response; } }

        }

        /// <summary>
        /// Sends this GetShaperDropDownWeightsRequest
        /// </summary>
        /// <param name="olt">The OLT to send with.</param>
        /// <returns></returns>
        /// <remarks>A GetShaperDropDownWeightsRequest will always return a GetShaperDropDownWeightsResponse</returns>
        public SendResult TrySend( OltCommunication olt )
        {
            // A fresh response object is passed in for the framework to fill. TrySend returns the
            // result without throwing on a send error, apart from the Dir mismatch check in
            // SendResult.
            return new SendResult( olt.Send( this, new GetShaperDropDownWeightsResponse() ) );
        }

        /// <summary>
        /// Sends this GetShaperDropDownWeightsRequest
        /// </summary>
        /// <param name="olt">The OLT to send with.</param>
        /// <returns></returns>
        /// <remarks>A GetShaperDropDownWeightsRequest will always return a GetShaperDropDownWeightsResponse</returns>
        public SendResult Send( OltCommunication olt )
        {
            // Send is TrySend plus ThrowErrorExceptions, so any error status becomes an exception
            // instead of a result the caller must check.
            SendResult result = TrySend( olt );
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this GetShaperDropDownWeightsRequest
        /// </summary>
        /// <param name="olt">The OLT to send with.</param>
        /// <param name="timeout">The response timeout.</param>
        /// <returns></returns>
        /// <remarks>A GetShaperDropDownWeightsRequest will always return a GetShaperDropDownWeightsResponse</returns>
        public SendResult TrySend( OltCommunication olt, TimeSpan timeout )
        {
            // Same as TrySend but with a TimeSpan timeout instead of the default wait.
            return new SendResult( olt.Send( this, new GetShaperDropDownWeightsResponse(),timeout ) );
        }

        /// <summary>
        /// Sends this GetShaperDropDownWeightsRequest
        /// </summary>
        /// <param name="olt">The OLT to send with.</param>
        /// <param name="timeout">The response timeout.</param>
        /// <returns></returns>
        /// <remarks>A GetShaperDropDownWeightsRequest will always return a GetShaperDropDownWeightsResponse</returns>
        public SendResult Send( OltCommunication olt, TimeSpan timeout )
        {
            SendResult result = TrySend( olt, timeout );
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this GetShaperDropDownWeightsRequest
        /// </summary>
        /// <param name="olt">The OLT to send with.</param>
        /// <param name="timeoutMs">The response timeout in milliseconds.</param>
        /// <returns></returns>
        /// <remarks>A GetShaperDropDownWeightsRequest will always return a GetShaperDropDownWeightsResponse</returns>
        public SendResult TrySend( OltCommunication olt, Int32 timeoutMs )
        {
            // Same as TrySend but with the timeout given in milliseconds.
            return new SendResult( olt.Send( this, new GetShaperDropDownWeightsResponse(), timeoutMs ) );
        }

        /// <summary>
        /// Sends this GetShaperDropDownWeightsRequest
        /// </summary>
        /// <param name="olt">The OLT to send with.</param>
        /// <param name="timeoutMs">The response timeout in milliseconds.</param>
        /// <returns></returns>
        /// <remarks>A GetShaperDropDownWeightsRequest will always return a GetShaperDropDownWeightsResponse</returns>
        public SendResult Send( OltCommunication olt, Int32 timeoutMs )
        {
            SendResult result = TrySend( olt, timeoutMs );
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region Equality

        /// <summary>
        /// The null check comes first so the base comparison never receives null. Equality depends
        /// only on the base fields.
        /// </summary>
        public Boolean Equals( GetShaperDropDownWeightsRequest other )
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
            // The request adds no fields of its own, so its wire form is exactly what the base
            // class writes.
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
            // The length is taken from the base class alone and must stay in step with what Pack
            // writes.
            Int32 length = base.GetByteLength();
            return length;
        }

        #endregion

        #region Cloning

        /// <summary>
        /// Clones this instance of this class.
        /// </summary>
        /// <returns>
        public GetShaperDropDownWeightsRequest Clone()
        {
            // Only Dir is copied, since it is the request's only field.
            var cloned = new GetShaperDropDownWeightsRequest();
			cloned.Dir = Dir;
            return cloned;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Creates a SetShaperDropDownWeightsResponse that carries only this request's Dir.
        /// </summary>
        public SetShaperDropDownWeightsResponse ToSetResponse()
        {
            var setResp = new SetShaperDropDownWeightsResponse();
			setResp.Dir = Dir;
            return setResp;
        }

    }
}
