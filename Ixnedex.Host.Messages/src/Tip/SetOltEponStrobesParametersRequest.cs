using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// src message object. This is the raw message structure.
    /// </summary>
    public class SetOltEponStrobesParametersRequest : GetOltEponStrobesParametersResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetOltEponStrobesParametersRequest>
    {
        #region IMessagePart Members

        /// <summary>
        /// The 16 bit ID code for the message.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Request and response share this ID; the direction tells them apart.
            get { return (ushort)MessageID.SetOltEponStrobesParameters; }
        }

        #endregion

        /// <summary>
        /// Construction Constructor
        /// </summary>
        public SetOltEponStrobesParametersRequest() : base()
        {
        }
        
        /// <summary>
        /// Construction Constructor
        /// </summary>
        public SetOltEponStrobesParametersRequest(PortLabel port, OltStrobeSingle agc, OltStrobeSingle cdr, OltStrobeSingle firstReceive, OltStrobeSingle secondReceive, UInt24 rangingPeriod, UInt24 rangingOffset, OltStrobePolarity rangingPolarity, UInt24 unassignedGrantOffset, OltStrobePolarity unassignedGrantPolarity) : 
                this()
        {
            // The base chain calls this() first, so defaults are set before the properties
            // overwrite them.
            this.Port = port;
            this.Agc = agc;
            this.Cdr = cdr;
            this.FirstReceive = firstReceive;
            this.SecondReceive = secondReceive;
            this.RangingPeriod = rangingPeriod;
            this.RangingOffset = rangingOffset;
            this.RangingPolarity = rangingPolarity;
            this.UnassignedGrantOffset = unassignedGrantOffset;
            this.UnassignedGrantPolarity = unassignedGrantPolarity;
        }

        #region Send Methods
        
        /// <summary>
        /// SendResult of performing a SetOltEponStrobesParameters
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Port identifies which port the reply belongs to; a successful reply for a
                // different port is turned into an IDFieldMismatchException rather than returned.
                // Failed sends skip the check.
                if (IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                }
            }

            public new SetOltEponStrobesParametersRequest Request
            {
                get
                {
                    // The cast through object assumes the framework keeps the request instance
                    // that was sent; TrySend always sends this type.
                    return (SetOltEponStrobesParametersRequest)(object)base.Request;
                }
            }

            public new SetOltEponStrobesParametersResponse Response
            {
                get
                {
                    return (SetOltEponStrobesParametersResponse)(object)base.Response;
                }
            }
        }

        /// <summary>
        /// Send this message over the given olt.
        /// </summary>
        /// <param name="olt">The olt on which send the message.</param>
        /// <returns>A Send Result</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // TrySend returns failures inside the result; Send then throws them through
            // ThrowErrorExceptions.
            return new SendResult(olt.Send(this, new SetOltEponStrobesParametersResponse()));
        }

        /// <summary>
        /// Send this message over the given olt, but throws any exceptions.
        /// </summary>
        /// <param name="olt">The olt on which send the message.</param>
        /// <returns>A Send Result</returns>
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send this message over the given olt.
        /// </summary>
        /// <param name="olt">The olt on which send the message.</param>
        /// <param name="timeout">The timeout for sending the request and receiving a response.</param>
        /// <returns>A Send Result</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetOltEponStrobesParametersResponse(), timeout));
        }

        /// <summary>
        /// Send this message over the given olt, but throws any exceptions.
        /// </summary>
        /// <param name="olt">The olt on which send the message.</param>
        /// <param name="timeout">The timeout for sending the request and receiving a response.</param>
        /// <returns>A Send Result</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send this message over the given olt.
        /// </summary>
        /// <param name="olt">The olt on which send the message.</param>
        /// <param name="timeoutMs">The timeout for sending the request and receiving a response in milliseconds.</param>
        /// <returns>A Send Result</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetOltEponStrobesParametersResponse(), timeoutMs));
        }

        /// <summary>
        /// Send this message over the given olt, but throws any exceptions.
        /// </summary>
        /// <param name="olt">The olt on which send the message.</param>
        /// <param name="timeoutMs">The timeout for sending the request and receiving a response in milliseconds.</param>
        /// <returns>A Send Result</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion
        
        #region IEquatable<SetOltEponStrobesParametersRequest> Members

        /// <summary>
        /// Determines whether the specified <see cref="SetOltEponStrobesParametersRequest"/> is equal to the current <see cref="object"/>.
        /// </summary>
        /// <param name="other">The <see cref="SetOltEponStrobesParametersRequest"/> to compare with the current <see cref="object"/>.</param>
        /// <returns>true if the specified System.Object is equal to the current System.Object; otherwise, false.</returns>
        public bool Equals(SetOltEponStrobesParametersRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // A request equals another when every base field matches; it adds no fields of its
            // own.
            return base.Equals(other);
        }

        #endregion

        /// <summary>
        /// Pack the object to a byte array.
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack( BinaryWriter writer )
        {
            base.Pack( writer );
        }

        /// <summary>
        /// Unpack the object from a byte array.
        /// </summary>
        /// <param name="reader"></param>
        /// <exception cref="MessageUnpackException">If there is a problem decoding the data</exception>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack( reader );
        }

        /// <summary>
        /// Returns the byte length of the object once packed.
        /// </summary>
        /// <returns>The length in bytes.</returns>
        public override int GetByteLength()
        {
            // The request adds nothing to the base layout, so its length equals the base's 43
            // bytes.
            int returnValue = base.GetByteLength();
            return returnValue;
        }      

        /// <summary>
        /// Create a copy of this object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public SetOltEponStrobesParametersRequest Clone()
        {
            // Reference members are cloned so the copy shares no mutable objects with the
            // original; enum values are copied directly.
            SetOltEponStrobesParametersRequest returnValue = new SetOltEponStrobesParametersRequest();
            returnValue.Port = Port.Clone();
            returnValue.Agc = Agc.Clone();
            returnValue.Cdr = Cdr.Clone();
            returnValue.FirstReceive = FirstReceive.Clone();
            returnValue.SecondReceive = SecondReceive.Clone();
            returnValue.RangingPeriod = RangingPeriod.Clone();
            returnValue.RangingOffset = RangingOffset.Clone();
            returnValue.RangingPolarity = RangingPolarity;
            returnValue.UnassignedGrantOffset = UnassignedGrantOffset.Clone();
            returnValue.UnassignedGrantPolarity = UnassignedGrantPolarity;
            return returnValue;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Converts this request object to a response object.
        /// </summary>
        /// <returns>A responses object.</returns>
        public GetOltEponStrobesParametersResponse ToGetResponse()
        {
            // Builds a Get response with the same values, so a sent Set request can be shown as
            // the matching Get reply.
            GetOltEponStrobesParametersResponse returnValue = new GetOltEponStrobesParametersResponse();
            returnValue.Port = Port.Clone();
            returnValue.Agc = Agc.Clone();
            returnValue.Cdr = Cdr.Clone();
            returnValue.FirstReceive = FirstReceive.Clone();
            returnValue.SecondReceive = SecondReceive.Clone();
            returnValue.RangingPeriod = RangingPeriod.Clone();
            returnValue.RangingOffset = RangingOffset.Clone();
            returnValue.RangingPolarity = RangingPolarity;
            returnValue.UnassignedGrantOffset = UnassignedGrantOffset.Clone();
            returnValue.UnassignedGrantPolarity = UnassignedGrantPolarity;
            return returnValue;
        }
    }   
}
