using System;
using System.Linq;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// GetOnuQueueConfiguration Request
    /// GetOnuQueueConfiguration Fields:
    /// OnuMac
    /// Response.UpLinksCount
    /// Response.UpLinks
    /// Response.DnPortsCount
    /// Response.DnPorts
    /// Response.FloodingQueueSizesCount
    /// Response.FloodingQueueSizes
    /// </summary>
    public class GetOnuQueueConfigurationRequest : GetOnuQueueConfigurationRequestBase, IMessageRequest, ICloneable, IEquatable<GetOnuQueueConfigurationRequest>
    {
        /// <summary>
        /// Message ID as given in the message table.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Request and response share this ID, and the descriptor registers the same value. The
            // matching Set message uses 0x0058.
            get { return 0x0057; }
        }


        /// <summary>
        /// Instantiate a GetOnuQueueConfigurationRequest with default values.
        /// </summary>
        public GetOnuQueueConfigurationRequest()
        {
        }

        /// <summary>
        /// Instantiate a GetOnuQueueConfigurationRequest with specified values.
        /// </summary>

        public GetOnuQueueConfigurationRequest(MacAddress onuMac)
            : this()
        {
            // This goes through the base-class property, so any validation defined there applies.
            this.OnuMac  = onuMac;
        }



        /// <summary>
        /// Sends a GetOnuQueueConfigurationRequest to the OLT and wait for the response.
        /// </summary>
        /// <param name="olt">OltCommunication object to use for communication.</param>
        public SendResult TrySend(OltCommunication olt)
        {
            // An OLT reference is required. A null one fails inside the call rather than here.
            return new SendResult(olt.Send(this, new GetOnuQueueConfigurationResponse()));
        }

        /// <summary>
        /// Sends a GetOnuQueueConfigurationRequest to the OLT and wait for the response.
        /// </summary>
        /// <param name="olt">OltCommunication object to use for communication.</param>
        /// <exception cref="ResponseException">An error response was received.</exception>
        public SendResult Send(OltCommunication olt)
        {
            var ret = this.TrySend(olt);

            // Send differs from TrySend only in turning an error result into an exception. The
            // result is still returned on success.
            ret.ThrowErrorExceptions();
            return ret;
        }


        /// <summary>
        /// Sends a GetOnuQueueConfigurationRequest to the OLT and wait for the response.
        /// </summary>
        /// <param name="olt">OltCommunication object to use for communication.</param>
        /// <param name="timeout">Length of time to wait for a response before timing out.</param>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuQueueConfigurationResponse(), timeout));
        }


        /// <summary>
        /// Sends a GetOnuQueueConfigurationRequest to the OLT and wait for the response.
        /// </summary>
        /// <param name="olt">OltCommunication object to use for communication.</param>
        /// <param name="timeout">Length of time to wait for a response before timing out.</param>
        /// <exception cref="ResponseException">An error response was received.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var ret = this.TrySend(olt, timeout);

            ret.ThrowErrorExceptions();
            return ret;
        }


        /// <summary>
        /// Sends a GetOnuQueueConfigurationRequest to the OLT and wait for the response.
        /// </summary>
        /// <param name="olt">OltCommunication object to use for communication.</param>
        /// <param name="timeoutMs">Number of milliseconds to wait for a response before timing out.</param>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuQueueConfigurationResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends a GetOnuQueueConfigurationRequest to the OLT and wait for the response.
        /// </summary>
        /// <param name="olt">OltCommunication object to use for communication.</param>
        /// <param name="timeoutMs">Number of milliseconds to wait for a response before timing out.</param>
        /// <exception cref="ResponseException">An error response was received.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var ret = this.TrySend(olt, timeoutMs);

            ret.ThrowErrorExceptions();
            return ret;
        }



        /// <summary>
        /// The result provided when sending a request and receiving a response.
        /// Provides access to the matching request and response pair on success.
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // A successful exchange whose response names a different ONU is rejected. This
                // check runs in the constructor, so even the Try variants throw
                // IDFieldMismatchException rather than returning that result.
                if (this.IsSuccess && !this.Request.OnuMac.Equals (this.Response.OnuMac))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuMac value was {0}, is now {1}", this.Request.OnuMac, this.Response.OnuMac));
                }
            }

            public new GetOnuQueueConfigurationRequest Request
            {
                // These casts hold because every TrySend passes a GetOnuQueueConfigurationResponse
                // as the expected response and this request as the sender.
                get { return (GetOnuQueueConfigurationRequest)base.Request; }
            }
            public new GetOnuQueueConfigurationResponse Response
            {
                get { return (GetOnuQueueConfigurationResponse)base.Response; }
            }
        }


        /// <summary>
        /// Tests if two GetOnuQueueConfigurationRequests are of equal value.
        /// </summary>
        /// <param name="other">The other GetOnuQueueConfigurationRequest to test for equality.</param>
        /// <returns>True if the two objects are of equal value.</returns>
        public bool Equals(GetOnuQueueConfigurationRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // The type-specific check only filters out null. Value comparison is left entirely to
            // the base class.
            return base.Equals(other);
        }



        #region IBytePackable Members


        /// <summary>
        /// Serializes this GetOnuQueueConfigurationRequest binary data and writes it to a BinaryWriter.
        /// </summary>
        /// <param name="writer">BinaryWriter object to serialize this message to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // The request adds no fields of its own, so its wire form and length are exactly those
            // of the base.
            base.Pack(writer);


        }

        /// <summary>
        /// Deserializes a GetOnuQueueConfigurationRequest from binary data read from the specified BinaryReader.
        /// </summary>
        /// <param name="reader">BinaryReader to read message binary data from.</param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);



        }

        #endregion


        #region IOledPackable Members


        /// <summary>
        /// Gets the length in bytes of this GetOnuQueueConfigurationRequest in its serialized form.
        /// </summary>
        /// <returns>Length in bytes of this GetOnuQueueConfigurationRequest in its serialized form.</returns>
        public override int GetByteLength()
        {
            int len = base.GetByteLength();

            return len;
        }
        #endregion







        /// <summary>
        /// Gets a new GetOnuQueueConfigurationRequest object that holds a deep copy of the state of this object.
        /// </summary>
        /// <returns>A GetOnuQueueConfigurationRequest object that holds a deep copy of the state of this object.</returns>
        public new GetOnuQueueConfigurationRequest Clone()
        {
            var ret = new GetOnuQueueConfigurationRequest();
            // OnuMac is the only request field, so copying it makes a complete deep copy.
            ret.OnuMac = this.OnuMac.Clone();



            return ret;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }




        /// <summary>
        /// Gets a new SetOnuQueueConfigurationResponse object with the same ID fields as this GetOnuQueueConfigurationRequest, which may be passed as the response 
        /// to this message to identify the response type to the messaging framework.
        /// </summary>
        /// <returns>A response object with the same ID fields as this GetOnuQueueConfigurationRequest.</returns>
        public SetOnuQueueConfigurationResponse ToSetResponse()
        {
            // Only the ID field is carried across. The Set response's data fields keep their
            // defaults.
            var ret = new SetOnuQueueConfigurationResponse();
            ret.OnuMac = this.OnuMac.Clone();
            return ret;
        }

    }
}
