using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request side of the DHCP option 82 read; the only field is Target, the logical link whose
    /// data is asked for.
    /// </summary>
    public class GetDhcpOption82DataRequest : GetDhcpOption82DataRequestBase, IMessageRequest, ICloneable, IEquatable<GetDhcpOption82DataRequest>
    {
        #region Constructors
        public GetDhcpOption82DataRequest()
        {
        }

        /// <summary>
        /// Sets only Target; everything else keeps the defaults of the parameterless constructor.
        /// </summary>
        public GetDhcpOption82DataRequest(LogLink target)
            : this()
        {
            Target = target;
        }
        #endregion

        #region IMessagePart overrides
        ushort IMessagePart.MessageID { get { return (ushort) ExtendedMessageID.GetDhcpOption82Data; } }
        #endregion

        #region Sending
        /// <summary>
        /// Sends this request with an exact match response.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <returns>
        /// A bundled data object containing both the request and response.
        /// </returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is supplied each time so the framework has the right type to
            // unpack the reply into.
            return new SendResult (olt.Send(this, new GetDhcpOption82DataResponse ()));
        }

        /// <summary>
        /// Same as TrySend but throws on failure; the overloads differ only in how the timeout is
        /// given.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend (olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this request with an exact match response within the given timeout.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeout">The maximum amount of time to wait for a response.</param>
        /// <returns>
        /// A bundled data object containing both the request and response.
        /// </returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult (olt.Send(this, new GetDhcpOption82DataResponse () , timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend (olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }        

        /// <summary>
        /// Sends this request with an exact match response within the given timeout.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeoutMs">The timeout in ms.</param>
        /// <returns>
        /// A bundled data object containing both the request and response.
        /// </returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult (olt.Send(this, new GetDhcpOption82DataResponse () , timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend (olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }        

        /// <summary>
        /// Gives typed access to the request and reply, and checks that the reply belongs to the
        /// link that was asked.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult (SendMessageResponse result)
                : base (result)
            {
                if (IsSuccess)
                {
                    // A reply for another link is rejected as soon as the result is built, so a
                    // mismatched success never reaches the caller.
                    if (!Request.Target.Equals (Response.Target))
                        throw new IDFieldMismatchException (string.Format ("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }
        
            /// <summary>
            /// The casts rely on the send having paired this request with a
            /// GetDhcpOption82DataResponse, which TrySend always does.
            /// </summary>
            public new GetDhcpOption82DataRequest Request { get { return (GetDhcpOption82DataRequest) base.Request; } }
            public new GetDhcpOption82DataResponse Response { get { return (GetDhcpOption82DataResponse) base.Response; } }
        }
        #endregion

        #region IEquatable<GetDhcpOption82DataRequest> Members

        public bool Equals(GetDhcpOption82DataRequest other)
        {
            if ((object)other == null) return false;

            return base.Equals(other);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Writes the packet to a memory writer based on the packed data object values.
        /// </summary>
        /// <param name="writer">The writer to copy the request to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Reads the packet from a memory reader and sets the values in this packed data object.
        /// </summary>
        /// <param name="reader">The reader to copy the request from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Calculates the length of the packet in bytes when packed.
        /// Must be equal to the number of bytes created when Pack() is called. Must not account for TPID/LPID.
        /// Must always be equivalent to the length of the Request/ResponseBase base class PackLength
        /// </summary>
        /// <returns>The length of the packet in bytes.</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        #endregion       

        #region ICloneable Members

        /// <summary>
        /// Returns a deep copy of this class's values.
        /// </summary>
        /// <returns>A deep copy of this class.</returns>
        public GetDhcpOption82DataRequest Clone()
        {
            GetDhcpOption82DataRequest retVal = new GetDhcpOption82DataRequest();
            // Target is cloned so the copy does not share the link object with this request.
            retVal.Target = Target.Clone();
            return retVal;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region ToSetResponse
        /// <summary>
        /// Returns a SetDhcpOption82DataResponse that is a deep copy of this class's values.
        /// </summary>
        /// <returns>A SetDhcpOption82DataResponse that is a deep copy of this class.</returns>
        public SetDhcpOption82DataResponse ToSetResponse()
        {
            // The set response echoes only the target, since the get request carries no data.
            return new SetDhcpOption82DataResponse()
            {
                Target = Target.Clone(),
            };
        }
        #endregion

    }
}
