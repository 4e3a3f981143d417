using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Request message
    /// </summary>
    public class AddTelbezoOnuPortMulticastGroupsRequest :
        AddTelbezoOnuPortMulticastGroupsRequestBase,
        IMessageRequest,
        ICloneable,
        IEquatable<AddTelbezoOnuPortMulticastGroupsRequest>
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public AddTelbezoOnuPortMulticastGroupsRequest() { }

        /// <summary>
        /// Constructor with all fields
        /// </summary>
        public AddTelbezoOnuPortMulticastGroupsRequest(TelbezoOnuPortLabel targetPort,
            TelbezoMulticastGroupListBase groups
        )
            : this()
        {
            TargetPort = targetPort;
            Groups = groups;
        }

        #region IMessageRequest Members

        /// <summary>
        /// Add requests and responses share ID 0x0118, and the descriptor registers the same value.
        /// All three must change together or replies will not pair with requests.
        /// </summary>
        ushort IMessagePart.MessageID { get { return (ushort)0x0118; } }

        /// <summary>
        /// Send message via the given OLT connection and return any exception instead of throwing.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            // The response object passed here is an empty template for the reply. SendResult then
            // checks the reply's TargetPort against the request.
            return new SendResult(
                olt.Send(this as IMessageRequest,
                    new AddTelbezoOnuPortMulticastGroupsResponse())
            );
        }
        /// <summary>
        /// Send message via the given OLT connection
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            // Same as TrySend, but any error stored in the result is rethrown. On success the
            // result is returned unchanged.
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send message via the given OLT connection with a given timeout and return anyexception instead of throwing.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(this as IMessageRequest,
                    new AddTelbezoOnuPortMulticastGroupsResponse(), timeout)
            );
        }

        /// <summary>
        /// Send message via the given OLT connection with a given timeout
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send message via the given OLT connection with a given timeout in milliseconds and return
        /// any exception instead of throwing.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(this as IMessageRequest,
                    new AddTelbezoOnuPortMulticastGroupsResponse(), timeoutMs)
            );
        }

        /// <summary>
        /// Send message via the given OLT connection with a given timeout in milliseconds
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #endregion

        #region IPackable and binary methods

        public bool Equals(AddTelbezoOnuPortMulticastGroupsRequest other)
        {
            if (other == null) return false;

            // Equality depends only on the base fields. This class adds no state of its own.
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// The length comes entirely from the base fields, so Pack and GetByteLength stay
        /// consistent as long as no field is added here.
        /// </summary>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }

        #endregion

        /// <summary>
        /// Makes a deep copy of TargetPort and Groups, so changing the clone leaves this request
        /// untouched. If either is null, this throws a NullReferenceException.
        /// </summary>
        public AddTelbezoOnuPortMulticastGroupsRequest Clone()
        {
            var result = new AddTelbezoOnuPortMulticastGroupsRequest();
            result.TargetPort = TargetPort.Clone();
            result.Groups = (TelbezoMulticastGroupListBase)Groups.Clone();
            return result;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a delete request for the same port and groups. It uses copies so the two requests
        /// share no mutable state.
        /// </summary>
        public DeleteTelbezoOnuPortMulticastGroupsRequest ToDeleteRequest()
        {
            var deleteRequest = new DeleteTelbezoOnuPortMulticastGroupsRequest();
            deleteRequest.TargetPort = TargetPort.Clone();
            deleteRequest.Groups = (TelbezoMulticastGroupListBase)Groups.Clone();
            return deleteRequest;
        }

        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // On success, the port in the reply must match the port in the request. A mismatch
                // throws from the constructor, so a TrySend caller gets an exception here rather
                // than a failed result.
                if (IsSuccess && !Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(
                        String.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort)
                    );
                }
            }

            public new AddTelbezoOnuPortMulticastGroupsRequest Request
            {
                get { return (AddTelbezoOnuPortMulticastGroupsRequest)base.Request; }
            }

            public new AddTelbezoOnuPortMulticastGroupsResponse Response
            {
                get { return (AddTelbezoOnuPortMulticastGroupsResponse)base.Response; }
            }
        }
    }
}
