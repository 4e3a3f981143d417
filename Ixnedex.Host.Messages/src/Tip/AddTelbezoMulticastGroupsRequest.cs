using System;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    #region SendResult

    /// <summary>
    ///     A container defining the result from sending the request.
    /// </summary>
    public partial class AddTelbezoMulticastGroupsRequest
    {
        /// <summary>
        ///     Defines the result from sending the request
        /// </summary>
        public new class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {
                    // TargetPort is the ID field: a success reply for a different port throws
                    // instead of returning a result.
                    if (!this.Request.TargetPort.Equals(this.Response.TargetPort))
                    {
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                                          this.Request.TargetPort, this.Response.TargetPort));
                    }
                }
            }

            /// <summary>
            ///     The request that was sent to the OLT.
            /// </summary>
            public new AddTelbezoMulticastGroupsRequest Request
            {
                get { return (AddTelbezoMulticastGroupsRequest)base.Request; }
            }

            /// <summary>
            ///     The response that was sent from the OLT.
            /// </summary>
            public new AddTelbezoMulticastGroupsResponse Response
            {
                get { return (AddTelbezoMulticastGroupsResponse)base.Response; }
            }
        }
    }

    #endregion

    #region Request Sending Methods

    /// <summary>
    ///     Adjust Eoam TELBEZO Multicast groups (Add).
    /// </summary>
    public partial class AddTelbezoMulticastGroupsRequest : AddTelbezoMulticastGroupsRequestBase, IMessageRequest, IMessagePart,
        IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<AddTelbezoMulticastGroupsRequest>
    {
        #region Constructors

        /// <summary>
        ///     Creates a new instance of this request.
        /// </summary>
        public AddTelbezoMulticastGroupsRequest()
            : base()
        {
        }

        /// <summary>
        ///     Creates a new instance of this request based on the contents of another instance.
        /// </summary>
        public AddTelbezoMulticastGroupsRequest(TelbezoOnuPortLabelBase targetPort, TelbezoMulticastGroupListBase groups)
            : this()
        {
            this.TargetPort = targetPort;
            this.Groups = groups;
        }

        #endregion

        #region IMessagePart Members

        /// <summary>
        ///     Gets the Message ID for this message.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // Decimal 280, the message ID of this TELBEZO add; the response type must report the same
            // ID.
            get { return 280; }
        }

        #endregion

        #region Request Sending Methods

        /// <summary>
        ///     <para>Sends the message, builds up the results, verifies the response, and changes the object to match the exchange results.</para>
        ///     <para>This method blocks until success, error, or timeout.</para>
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // TrySend gives back whatever the exchange produced; only a TargetPort mismatch on a
            // successful reply makes it throw.
            var response = new SendResult(olt.Send(this, new AddTelbezoMulticastGroupsResponse()));

            return response;
        }

        /// <summary>
        ///     <para>Sends the message, builds up the results, verifies the response, and changes the object to match the exchange results.</para>
        ///     <para>This method blocks until success, error, or timeout, which could be an extended time period.</para>
        ///     <para>Using the static timeout unless it is a specialized use case.</para>
        /// </summary>
        /// <exception cref="OltCommunicationLib.MessageException">Performs error checking on the exchange, and will throw exceptions related to the exchange. </exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var response = this.TrySend(olt);

            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        ///     <para>Sends the message, builds up the results, verifies the response, and changes the object to match the exchange results.</para>
        ///     <para>This method blocks until success, error, or timeout, which could be an extended time period.</para>
        ///     <para>Using the static timeout unless it is a specialized use case.</para>
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var response = new SendResult(olt.Send(this, new AddTelbezoMulticastGroupsResponse(), timeout));

            return response;
        }

        /// <summary>
        ///     <para>Sends the message, builds up the results, verifies the response, and changes the object to match the exchange results.</para>
        ///     <para>This method blocks until success, error, or timeout, which could be an extended time period.</para>
        ///     <para>Using the static timeout unless it is a specialized use case.</para>
        /// </summary>
        /// <exception cref="OltCommunicationLib.MessageException">Performs error checking on the exchange, and will throw exceptions related to the exchange. </exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var response = this.TrySend(olt, timeout);

            response.ThrowErrorExceptions();
            return response;
        }

        /// <summary>
        ///     <para>Sends the message, builds up the results, verifies the response, and changes the object to match the exchange results.</para>
        ///     <para>This method blocks until success, error, or timeout, which could be an extended time period.</para>
        ///     <para>Using the static timeout unless it is a specialized use case.</para>
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var response = new SendResult(olt.Send(this, new AddTelbezoMulticastGroupsResponse(), timeoutMs));

            return response;
        }

        /// <summary>
        ///     <para>Sends the message, builds up the results, verifies the response, and changes the object to match the exchange results.</para>
        ///     <para>This method blocks until success, error, or timeout, which could be an extended time period.</para>
        ///     <para>Using the static timeout unless it is a specialized use case.</para>
        /// </summary>
        /// <exception cref="OltCommunicationLib.MessageException">Performs error checking on the exchange, and will throw exceptions related to the exchange. </exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var response = this.TrySend(olt, timeoutMs);

            response.ThrowErrorExceptions();
            return response;
        }

        #endregion

        #region IEquatable<MessageRequest> Implementation

        /// <summary>
        ///     Performs an equality check on all fields.
        /// </summary>
        public bool Equals(AddTelbezoMulticastGroupsRequest other)
        {
            if ((object)other == null) return false;
            // Compares TargetPort and Groups through the base class.
            return base.Equals(other);
        }

        #endregion

        #region IBytePackable and IPackable Methods

        /// <summary>
        ///     Packs this request into the byte buffer
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        ///     Populates this request from the byte buffer
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

    
        /// <summary>
        ///     Gets the length of this message in bytes.
        /// </summary>
        public override int GetByteLength()
        {
            Int32 length = 0;
            length += base.GetByteLength();

            return length;
        }

        #endregion

        #region ICloneable

        /// <summary>
        ///     Creates a deep clone of the class.
        /// </summary>
        public AddTelbezoMulticastGroupsRequest Clone()
        {
            // Clone is deep because both fields are cloned and cast back to their base types; the
            // concrete subclasses are kept.
            var clone = new AddTelbezoMulticastGroupsRequest
                       {
                           TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone(),
                           Groups = (TelbezoMulticastGroupListBase)this.Groups.Clone(),
                       };
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
       
        /// <summary>
        ///     Performs a copy of this request to a delete request.
        /// </summary>
        public DeleteTelbezoMulticastGroupsRequest ToDeleteRequest()
        {
            // Copies the port and groups into the delete message, so the delete targets exactly
            // what was added.
            var clone = new DeleteTelbezoMulticastGroupsRequest
                       {
                           TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone(),
                           Groups = (TelbezoMulticastGroupListBase)this.Groups.Clone(),
                       };
            return clone;
        }
    }

    #endregion
}
