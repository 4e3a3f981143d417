#region

using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    #region SendResult

    public partial class AddDestinationStaticEntryRequest
    {
        /// <summary>
        ///     Defines the result from sending the request
        /// </summary>
        public new class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The DestID check only runs when the exchange succeeded; failed exchanges are
                // built without it, and their errors come out later through ThrowErrorExceptions.
                if (this.IsSuccess)
                {
                    // A reply for a different destination is rejected by throwing from the
                    // constructor, so TrySend does not return a result in that case.
                    if (!this.Request.DestID.Equals(Response.DestID))
                    {
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! DestID value was {0}, is now {1}", this.Request.DestID,
                                          this.Response.DestID));
                    }
                }
            }

            /// <summary>
            ///     The request that was sent to the OLT
            /// </summary>
            new public AddDestinationStaticEntryRequest Request
            {
                get { return (AddDestinationStaticEntryRequest) base.Request; }
            }

            /// <summary>
            ///     The response that was sent from the OLT
            /// </summary>
            new public AddDestinationStaticEntryResponse Response
            {
                get { return (AddDestinationStaticEntryResponse) base.Response; }
            }
        }
    }

    #endregion

    #region Request Sending Methods

    /// <summary>
    ///     Adds a static entry for the specified destination
    /// </summary>
    public partial class AddDestinationStaticEntryRequest : AddDestinationStaticEntryRequestBase, IMessageRequest,
        IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<AddDestinationStaticEntryRequest>
    {
        /// <summary>
        ///     Creates a new instance of this request
        /// </summary>
        public AddDestinationStaticEntryRequest()
        {
        }

        /// <summary>
        ///     Creates a new instance of this request
        /// </summary>
        public AddDestinationStaticEntryRequest(UInt16 destID, MacAddress mac)
            : this()
        {
            DestID = destID;
            Mac = mac;
        }

        /// <summary>
        ///     Gets the Message ID for this message
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // Must match the ID given in AddDestinationStaticEntryDescriptor and
            // AddDestinationStaticEntryResponse; the delete variant uses 0x01D4.
            get { return 0x01D3; }
        }

        /// <summary>
        ///     Sends the message, builds up the results, verifies the response, and changes the object to match the exchange
        ///     results.
        ///     This method blocks until success, error, or timeout
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A new response object is created for each send, and the OLT layer fills it in from
            // the reply.
            var url = new SendResult(olt.Send(this, new AddDestinationStaticEntryResponse()));

            return url;
        }

        /// <summary>
        ///     Sends the message, builds up the results, verifies the response, and changes the object to match the exchange
        ///     results.
        ///     This method blocks until success, error, or timeout, which could be an extended time period.
        ///     Using the static timeout unless it is a specialized use case
        /// </summary>
        /// <exception cref="OltCommunicationLib.MessageException">
        ///     Performs error checking on the exchange, and will throw exceptions
        ///     related to the exchange.
        /// </exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            // Send differs from TrySend only in turning any failure recorded in the result into an
            // exception.
            SendResult ret = TrySend(olt);

            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        ///     Sends the message, builds up the results, verifies the response, and changes the object to match the exchange
        ///     results.
        ///     This method blocks until success, error, or timeout, which could be an extended time period.
        ///     Using the static timeout unless it is a specialized use case
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var url = new SendResult(olt.Send(this, new AddDestinationStaticEntryResponse(), timeout));

            return url;
        }

        /// <summary>
        ///     Sends the message, builds up the results, verifies the response, and changes the object to match the exchange
        ///     results.
        ///     This method blocks until success, error, or timeout, which could be an extended time period.
        ///     Using the static timeout unless it is a specialized use case
        /// </summary>
        /// <exception cref="OltCommunicationLib.MessageException">
        ///     Performs error checking on the exchange, and will throw exceptions
        ///     related to the exchange.
        /// </exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = TrySend(olt, timeout);

            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        ///     Sends the message, builds up the results, verifies the response, and changes the object to match the exchange
        ///     results.
        ///     This method blocks until success, error, or timeout, which could be an extended time period.
        ///     Using the static timeout unless it is a specialized use case
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var url = new SendResult(olt.Send(this, new AddDestinationStaticEntryResponse(), timeoutMs));

            return url;
        }

        /// <summary>
        ///     Sends the message, builds up the results, verifies the response, and changes the object to match the exchange
        ///     results.
        ///     This method blocks until success, error, or timeout, which could be an extended time period.
        ///     Using the static timeout unless it is a specialized use case
        /// </summary>
        /// <exception cref="OltCommunicationLib.MessageException">
        ///     Performs error checking on the exchange, and will throw exceptions
        ///     related to the exchange.
        /// </exception>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            SendResult ret = TrySend(olt, timeoutMs);

            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        ///     Performs an equality check on all fields
        /// </summary>
        public bool Equals(AddDestinationStaticEntryRequest other)
        {
            if ((object) other == null) return false;
            // Delegates to the base class, which holds the DestID and Mac fields.
            return base.Equals(other);
        }

        #endregion

        /// <summary>
        ///     Packs this message into the byte buffer
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        ///     Populates this message from the byte buffer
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

        /// <summary>
        ///     Makes a deep copy of this class
        /// </summary>
        public AddDestinationStaticEntryRequest Clone()
        {
            var temp = new AddDestinationStaticEntryRequest();
            {
                temp.DestID = DestID;
                // Mac is copied so the clone and the source do not share one MacAddress instance.
                temp.Mac = Mac.Clone();
            }
            return temp;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        ///     Performs a copy of this request to a delete request.
        /// </summary>
        public DeleteDestinationStaticEntryRequest ToDeleteRequest()
        {
            // Same DestID and a copied Mac, but the delete message type, which the descriptor
            // registers under ID 0x01D4.
            var temp = new DeleteDestinationStaticEntryRequest();
            {
                temp.DestID = DestID;
                temp.Mac = Mac.Clone();
            }
            return temp;
        }
    }
}
