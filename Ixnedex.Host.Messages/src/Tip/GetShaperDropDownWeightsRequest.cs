///////////////////////////////////////////////////////////
//                                                       //
//   WARNING: This is a generated file.                  //
//   Any changes made to this file will be lost when     //
//   this file is regenerated!                           //
//                                                       //
///////////////////////////////////////////////////////////

using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request for a port's shaper weights. Its Send methods pair it with a fresh
    /// GetShaperDropDownWeightsResponse.
    /// </summary>
    public class GetShaperDropDownWeightsRequest : GetShaperDropDownWeightsRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetShaperDropDownWeightsRequest>
    {
        /// <summary>
        /// Wraps a send result and enforces that a successful reply refers to the same port as the
        /// request.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port check runs only on success, since a failed exchange may carry no usable
                // response. A mismatch throws IDFieldMismatchException from the constructor.
                if (IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                }
            }

            /// <summary>
            /// The request that was sent
            /// </summary>
            public new GetShaperDropDownWeightsRequest Request { get { return (GetShaperDropDownWeightsRequest)base.Request; } }
            /// <summary>
            /// The response received
            /// </summary>
            public new GetShaperDropDownWeightsResponse Response { get { return (GetShaperDropDownWeightsResponse)base.Response; } }
        }

        /// <summary>
        /// The request and the response share message ID 350, which is how the exchange is paired.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 350; } }
        /// <summary>
        /// TrySend returns failures inside the result. Send calls ThrowErrorExceptions to turn
        /// those failures into exceptions, though a port mismatch throws from either.
        /// </summary>
        public GetShaperDropDownWeightsRequest.SendResult TrySend(OltCommunication olt)
        {
            return new GetShaperDropDownWeightsRequest.SendResult(olt.Send(this, new GetShaperDropDownWeightsResponse()));
        }

        public GetShaperDropDownWeightsRequest.SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public GetShaperDropDownWeightsRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new GetShaperDropDownWeightsRequest.SendResult(olt.Send(this, new GetShaperDropDownWeightsResponse(), timeout));
        }

        public GetShaperDropDownWeightsRequest.SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        public GetShaperDropDownWeightsRequest.SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new GetShaperDropDownWeightsRequest.SendResult(olt.Send(this, new GetShaperDropDownWeightsResponse(), timeoutMs));
        }

        public GetShaperDropDownWeightsRequest.SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetShaperDropDownWeightsRequest"/> class.
        /// </summary>
        public GetShaperDropDownWeightsRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetShaperDropDownWeightsRequest"/> class.
        /// </summary>
        /// <param name="port">The port label to read.</param>
        public GetShaperDropDownWeightsRequest(PortLabel port)
            : this()
        {
            Port = port;
        }

        #region Equality

        /// <summary>
        /// Checks if this instance is considered to be the same value
        /// as another object.
        /// </summary>
        /// <param name="other">The other object.</param>
        /// <returns>A boolean value indicating whether this instance is
        /// considered to be the same value as <c>other</c>.</returns>
        public bool Equals(GetShaperDropDownWeightsRequest other)
        {
            if (other == null)
            {
                return false;
            }

            return true
                && base.Equals(other);
        }

        #endregion

        #region Packing

        /// <summary>
        /// Packs the value of this instance into an array of bytes.
        /// </summary>
        /// <param name="writer">An open <see cref="BinaryWriter"/>.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the field values from an array of bytes.
        /// </summary>
        /// <param name="reader">An open <see cref="BinaryReader"/></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region Miscellaneous
        /// <summary>
        /// Gets the length of the object in bytes when it is packed.
        /// </summary>
        /// <returns>A non-negative value representing the length of the packed
        /// structure in bytes.</returns>
        /// <exception cref="ArgumentException">Thrown when the value of a component
        /// size determining field is not within the specifications of a length
        /// determining field. Typically this exception is a result of setting a
        /// variable length array that is too long.</exception>
        public override int GetByteLength()
        {
            int len = base.GetByteLength();
            return len;
        }

        /// <summary>
        /// Creates a fully independant copy of this instance.
        /// </summary>
        /// <returns>A <see cref="GetShaperDropDownWeightsRequest"/> that is exactly the same as this instance, but in a different memory location.</returns>
        public GetShaperDropDownWeightsRequest Clone()
        {
            var clone = new GetShaperDropDownWeightsRequest();

            clone.Port = Port.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        /// <summary>
        /// Generates a <see cref="SetShaperDropDownWeightsResponse"/> that is a clone of this instance.
        /// </summary>
        /// <returns>SetShaperDropDownWeightsResponse.</returns>
        public SetShaperDropDownWeightsResponse ToSetResponse()
        {
            var clone = new SetShaperDropDownWeightsResponse();

            clone.Port = Port.Clone();

            return clone;
        }
    }
}
