using System;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This command sets the parameters which control the discovery process
    /// </summary>
    public class GetDiscoveryParametersV2Request : 
        GetDiscoveryParametersV2RequestBase, 
        IMessageRequest,
        IMessagePart,
        ICloneable,
        IEquatable<GetDiscoveryParametersV2Request>
    {

        #region Instance Constructors

        /// <summary>
        /// Instantiate a new instance of the GetDiscoveryParametersV2Request request MessagePart for a particular Port.
        /// </summary>
        /// <param name="port">Which port the request message pertains to.</param>
        public GetDiscoveryParametersV2Request(PortLabel port)
            : this()
        {
            // The port is the ID field; a reply for another port is rejected.
            Port = port;
        }

        /// <summary>
        /// Instantiate a new instance of the GetDiscoveryParametersV2Request request MessagePart. This should only be used when creating an instance that will be unpacked. Useful in list fields.
        /// </summary>
        public GetDiscoveryParametersV2Request()
            : base()
        {
        }

        #endregion Instance Constructors

        #region MessagePart Implementation

        /// <summary>
        /// Must equal the reply's ID and the descriptor's ID (628).
        /// </summary>
        ushort IMessagePart.MessageID { get { return 628; } }

        #endregion MessagePart Implementation

        #region Send Methods Generic

        /// <summary>
        /// Attempts to send the message with the default timeout.
        /// </summary>
        /// 
        /// <param name="olt">The OLT to send the message to.</param>
        /// <returns>A result describing the response includes the request and response as properties</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object receives the reply, whose Port is then checked against this
            // request's.
            return new SendResult(olt.Send(this, new GetDiscoveryParametersV2Response()));
        }


        /// <summary>
        /// Attempts to send the message with the default timeout, if any error is detected, throws an OltSendMessageException
        /// </summary>
        /// 
        /// <param name="olt">The OLT to send the message to.</param>
        /// <returns>The response if the command succeeds, otherwise throws an OltSendMessageException</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Same as TrySend, but errors are thrown.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send the message with the specified timeout
        /// </summary>
        /// 
        /// <param name="olt">The OLT to send the message to.</param>
        /// <param name="timeout">The amount of time ot wait for the OLT to reply.</param>
        /// 
        /// <returns>A result describing the response includes the request and response as properties</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // The same as the default TrySend, with a timeout chosen by the caller.
            return new SendResult(olt.Send(this, new GetDiscoveryParametersV2Response(), timeout));
        }

        /// <summary>
        /// Attempts to send the message with the specified timeout, if any error is detected, throws an OltSendMessageException
        /// </summary>
        /// 
        /// <param name="olt">The OLT to send the message to.</param>
        /// <param name="timeout">The amount of time ot wait for the OLT to reply.</param>
        /// 
        /// <returns>The response if the command succeeds, otherwise throws an OltSendMessageException</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to send the message with the specified timeout (in ms)
        /// </summary>
        /// 
        /// <param name="olt">The OLT to send the message to.</param>
        /// <param name="timeoutMs">The number of milliseconds ot wait for the OLT to reply.</param>
        /// 
        /// <returns>A result describing the response includes the request and response as properties</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The timeout is in milliseconds; everything else is as in the other overloads.
            return new SendResult(olt.Send(this, new GetDiscoveryParametersV2Response(), timeoutMs));
        }

        /// <summary>
        /// Attempts to send the message with the specified timeout (in ms), if any error is detected, throws an OltSendMessageException
        /// </summary>
        /// 
        /// <param name="olt">The OLT to send the message to.</param>
        /// <param name="timeoutMs">The number of milliseconds ot wait for the OLT to reply.</param>
        /// 
        /// <returns>The response if the command succeeds, otherwise throws an OltSendMessageException</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion Send Methods Generic

        #region SendResult Class

        /// <summary>
        /// Class used to hold the result of a .Send call to indicate success in the event that we don't want the .Send call to throw an exception.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // Checked only on success; on a port mismatch the constructor throws instead of
                // returning a result.
                if (IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    throw new IDFieldMismatchException(
                        string.Format(
                        "ID field mismatch! Port value was {0}, is now {1}",
                        Request.Port,
                        Response.Port));
                }
            }

            /// <summary>
            /// The cast is valid because every TrySend pairs this request with a
            /// GetDiscoveryParametersV2Response.
            /// </summary>
            public new GetDiscoveryParametersV2Request Request
            {
                get { return (GetDiscoveryParametersV2Request)base.Request; }
            }

            public new GetDiscoveryParametersV2Response Response
            {
                get { return (GetDiscoveryParametersV2Response)base.Response; }
            }
        }

        #endregion SendResult Class

        #region Equatable

        /// <summary>
        /// A null argument gives false; all other comparison is left to the base type.
        /// </summary>
        public bool Equals(GetDiscoveryParametersV2Request other)
        {
            if ((object)other == null)
                return false;
            return base.Equals(other);
        }

        #endregion Equatable

        #region Packable

        /// <summary>
        /// The wire layout is the base layout, since this type adds no fields.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Must agree with what Pack writes.
        /// </summary>
        public override int GetByteLength()
        {
            int length = 0;

            length += base.GetByteLength();

            return length;
        }

        #endregion Packable

        #region ICloneable

        /// <summary>
        /// Creates an deep copy of this instance.
        /// </summary>
        public GetDiscoveryParametersV2Request Clone()
        {
            // The port is the only field, and it is cloned so the copy does not share it.
            GetDiscoveryParametersV2Request clone = new GetDiscoveryParametersV2Request();
            clone.Port = Port.Clone();
            return clone;
        }

        /// <summary>
        /// Creates a deep copy of this instance.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable

        #region Converter Methods

        /// <summary>
        /// Builds the set reply (ID 629) carrying only the port.
        /// </summary>
        public SetDiscoveryParametersV2Response ToSetResponse()
        {
            SetDiscoveryParametersV2Response found = new SetDiscoveryParametersV2Response();
            //Copy ID fields
            found.Port = Port.Clone();
            return found;
        }

        #endregion Converter Methods

    }
}
