using System; using System.IO; using System.Collections.Generic;
using OltCommunicationLib; using Ixnedex.Host.MessageFramework; using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Retrieves the ONU queue configuration
    /// </summary>
    public class GetOnuQueueConfigurationRequest : GetOnuQueueConfigurationRequestBase, IMessageRequest, IEquatable<GetOnuQueueConfigurationRequest>
    {
        /// <summary>
        /// Creates a new instance of the GetOnuQueueConfigurationRequest message type
        /// </summary>
        public GetOnuQueueConfigurationRequest()
        {
        }

        /// <summary>
        /// Creates a new instance of the GetOnuQueueConfigurationRequest message type, initializing the message's parameters
        /// </summary>
        public GetOnuQueueConfigurationRequest(MacAddress onuMac) : this()
        {
            // The MAC is the ID field, and SendResult checks the reply against it.
            this.OnuMac = onuMac;
        }

        #region IMessagePart Methods
        /// <summary>
        /// Returns the API message ID
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // The request and response must both report 87, matching the descriptor, so the
                // reply is paired with this request.
                return 87;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Result of sending a mesage of this type on a communications channel
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // A successful reply whose MAC differs from the request is rejected by throwing,
                // because it describes another terminal; failed sends skip this check.
                if (this.IsSuccess && !this.Request.OnuMac.Equals(this.Response.OnuMac))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", this.Request.OnuMac, this.Response.OnuMac));
                }
            }
            /// <summary>
            /// The request sent
            /// </summary>
            public new GetOnuQueueConfigurationRequest Request
            {
                get
                {
                    return (GetOnuQueueConfigurationRequest)base.Request;
                }
            }
            /// <summary>
            /// The response received
            /// </summary>
            public new GetOnuQueueConfigurationResponse Response
            {
                get
                {
                    return (GetOnuQueueConfigurationResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// Sends this request on the given serial port with a default timeout, returning the response
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is passed in each time so the channel can unpack into it
            // without reusing earlier state.
            return new SendResult(olt.Send(this, new GetOnuQueueConfigurationResponse()));
        }

        /// <summary>
        /// Sends this request on the given serial port with a default timeout, returning the response
        /// and throwing an exception if an error is encountered
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult response = TrySend(olt);
            // This throws on any recorded error, so a caller who reaches the return always holds a
            // successful result.
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Sends this request on the given serial port with the given timeout, returning the parsed response
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuQueueConfigurationResponse(), timeout));
        }

        /// <summary>
        /// Sends this request on the given serial port with the given timeout, returning the parsed response
        /// and throwing an exception if an error is encountered
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult response = TrySend(olt, timeout);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Sends this request on the given serial port with the given timeout, returning the parsed response
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuQueueConfigurationResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends this request on the given serial port with the given timeout, returning the parsed response
        /// and throwing an exception if an error is encountered
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult response = TrySend(olt, timeoutMs);
            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        /// Bitwise comparison of this instance to another instance
        /// </summary>
        public new bool Equals(GetOnuQueueConfigurationRequest other)
        {
            if (((object)other) == null) { return false; }

            // Equality and byte length come wholly from the base, since this type adds no fields
            // of its own.
            return base.Equals(other);
        }
        #endregion // Public Methods

        #region IPackable Methods
        /// <summary>
        /// Packs the instance into its API format through the given BinaryWriter
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Unpacks the instance from its API format through the given BinaryReader
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Methods
        /// <summary>
        /// Gets the number of bytes required to store the instance in its API format
        /// </summary>
        public override int GetByteLength()
        {
            int len = base.GetByteLength();
            return len;
        }
        #endregion
        #region ICloneable Members

        /// <summary>
        /// Creates a new copy of this instance
        /// </summary>
        public new GetOnuQueueConfigurationRequest Clone()
        {
            GetOnuQueueConfigurationRequest other = new GetOnuQueueConfigurationRequest();
            // The MAC is cloned so the copy and the original never share a mutable address.
            other.OnuMac = this.OnuMac.Clone();
            return other;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Creates a new SetOnuQueueConfigurationResponse corresponding to this GetOnuQueueConfigurationRequest
        /// </summary>
        public SetOnuQueueConfigurationResponse ToSetResponse()
        {
            SetOnuQueueConfigurationResponse other = new SetOnuQueueConfigurationResponse();
            // Only the MAC carries over to the set response, because the get request has no
            // configuration fields to copy.
            other.OnuMac = this.OnuMac.Clone();
            return other;
        }
    }
    #endregion
}
