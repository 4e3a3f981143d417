using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class is used to set all the Tdm configuration on the PON; this type is the corresponding request 
    /// to SetTdmConfigResponse.
    /// </summary>
    public class SetTdmConfigRequest : GetTdmConfigResponseBase, IMessageRequest, IEquatable<SetTdmConfigRequest>
    {



        /// <summary>
        /// Create an instance of this class using the default values.
        /// The argument-free constructor for this class instantiates all its fields using the default values (generally 0, "", false)
        /// or, in the case of message structure or buffer fields, invokes the argument-free constructors for those types.
        /// </summary>
        public SetTdmConfigRequest()
        {}


        /// <summary>
        /// Create an instance of this class using the local fields.  This constructor invokes the default
        /// constructor and then sets its properties to the values provided in its arguments.
        /// </summary>
        /// <param name="port">This parameter is used to set the corresponding property. \sa Port.Port</param>
        /// <param name="timeBaseDivisior">This parameter is used to set the corresponding property. \sa TimeBaseDivisior.TimeBaseDivisior</param>
        /// <param name="tdmLinkInterval">This parameter is used to set the corresponding property. \sa TdmLinkInterval.TdmLinkInterval</param>
        /// <param name="extraInterval">This parameter is used to set the corresponding property. \sa ExtraInterval.ExtraInterval</param>
        /// <param name="extraPeriodEnabled">This parameter is used to set the corresponding property. \sa ExtraPeriodEnabled.ExtraPeriodEnabled</param>
        /// <param name="tdmLinkedModeEnabled">This parameter is used to set the corresponding property. \sa TdmLinkedModeEnabled.TdmLinkedModeEnabled</param>
        /// <param name="slaMessageUnit">This parameter is used to set the corresponding property. \sa SlaMessageUnit.SlaMessageUnit</param>
        public SetTdmConfigRequest(PortLabel port, uint timeBaseDivisior, uint tdmLinkInterval, uint extraInterval, bool extraPeriodEnabled, bool tdmLinkedModeEnabled, uint slaMessageUnit)
            : this()
        {
            Port = port;
            TimeBaseDivisior = timeBaseDivisior;
            TdmLinkInterval = tdmLinkInterval;
            ExtraInterval = extraInterval;
            ExtraPeriodEnabled = extraPeriodEnabled;
            TdmLinkedModeEnabled = tdmLinkedModeEnabled;
            SlaMessageUnit = slaMessageUnit;
        }




        /// <summary>
        /// Message id required as part of the IMessagePart interface
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // The set request and its response share message ID 631.
            get { return 631; }
        }


        /// <summary>
        /// Try to send this message over a given communications object and await a response.
        /// This method can throw exceptions. 
        /// </summary>
        /// <param name="olt">The OltCommunications object to use for this message.</param>
        /// <returns>SendResult containing either an exception or a response to the message.  If the send times out, the response
        /// will be null.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
           // A fresh SetTdmConfigResponse is given as the object for the reply to be unpacked
           // into.
           return new  SendResult(olt.Send(this, new SetTdmConfigResponse()));
        }
        /// <summary>
        /// Performs a blocking send operation of the message object over a given communications object
        /// and awaits an appropriate response.  On failure this method can throw exceptions.
        /// Those exceptions will not necessarily derive from SendRawMessageException.
        /// </summary>
        /// <param name="olt">Communications object to use.</param>
        /// <exception cref="TimeoutException">If a response is not received within the default timeout 
        /// of the communications object.</exception>
        /// <exception cref="SendRawMessageException">If a general failure occurs sending the message.</exception>
        /// <returns>SendResult containing a response to the message.  The response will not be null.</returns>
        public SendResult Send(OltCommunication olt)
        {
            var res = TrySend(olt);
            // Send differs from TrySend only in raising the errors recorded in the result.
            res.ThrowErrorExceptions();
            return res;
        }

        /// <summary>
        /// Try to send this message over a given communications object and await a response.
        /// This method can throw exceptions. 
        /// </summary>
        /// <param name="olt">The OltCommunications object to use for this message.</param>
        /// <param name="timeout">A custom timeout.</param> 
        /// <returns>SendResult containing either an exception or a response to the message.  If the send times out, the response
        /// will be null.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new  SendResult(olt.Send(this, new SetTdmConfigResponse(), timeout));
        }
        /// <summary>
        /// Performs a blocking send operation of the message object over a given communications object
        /// and awaits an appropriate response.  On failure this method can throw exceptions.
        /// Those exceptions will not necessarily derive from SendRawMessageException.
        /// </summary>
        /// <param name="olt">Communications object to use.</param> 
        /// <param name="timeout">A custom timeout.</param> 
        /// <exception cref="TimeoutException">If a response is not received within the default timeout 
        /// of the communications object.</exception>
        /// <exception cref="SendRawMessageException">If a general failure occurs sending the message.</exception>
        /// <returns>SendResult containing a response to the message.  The response will not be null.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var res = TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }
        /// <summary>
        /// Try to send this message over a given communications object and await a response.
        /// This method can throw exceptions. 
        /// </summary>
        /// <param name="olt">The OltCommunications object to use for this message.</param>
        /// <param name="timeoutMs">A custom timeout, expressed as an integer number of milliseconds.</param>       
        /// <returns>SendResult containing either an exception or a response to the message.  If the send times out, the response
        /// will be null.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new  SendResult(olt.Send(this, new SetTdmConfigResponse(), timeoutMs));
        }
        /// <summary>
        /// Performs a blocking send operation of the message object over a given communications object
        /// and awaits an appropriate response.  On failure this method can throw exceptions.
        /// Those exceptions will not necessarily derive from SendRawMessageException.
        /// </summary>
        /// <param name="olt">Communications object to use.</param> 
        /// <param name="timeoutMs">A custom timeout, expressed as an integer number of milliseconds.</param> 
        /// <exception cref="TimeoutException">If a response is not received within the default timeout 
        /// of the communications object.</exception>
        /// <exception cref="SendRawMessageException">If a general failure occurs sending the message.</exception>
        /// <returns>SendResult containing a response to the message.  The response will not be null.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var res = TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }
 

        /// <summary>
        /// Class representing the result of a call to Send on a SetTdmConfigRequest
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                :base(result)
            {
                // A successful reply must name the same port that was requested; otherwise
                // construction throws, even from TrySend.
                if (IsSuccess && !Request.Port.Equals(Response.Port))
                {
                    // Request and Response are cast to the typed message classes, so this check
                    // depends on Send pairing this request with a SetTdmConfigResponse.
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Port value was {0}, is now {1}", Request.Port, Response.Port));
                }
            }


            /// <summary>
            /// Returns the request object passed to Send.
            /// </summary>
            public new SetTdmConfigRequest Request
            {
                // The cast holds because TrySend always passes this request to the communications
                // object.
                get { return (SetTdmConfigRequest)base.Request; }
            }

            /// <summary>
            /// Returns the response object received, or null if IsSuccess
            /// is false.
            /// </summary>
            public new SetTdmConfigResponse Response
            {
                get { return (SetTdmConfigResponse)base.Response; }
            }
        }

        /// <summary>
        /// Compare this instance of this class to another; return true if those items are the same.
        /// </summary>
        /// <param name="other">The other item.</param>
        public bool Equals(SetTdmConfigRequest other)
        {
            if (other == null)
            {
                return false;
            }
            // Adds no fields, so equality is that of the base class.
            return base.Equals(other) && true;
        }

        /// <summary>
        /// Packs the object into a BinaryWriter.
        /// </summary>
        /// <param name="writer">The byte writer to use to output the packed class.</param>
        ///
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }


        /// <summary>
        /// Unpacks object from a BinaryReader.
        /// </summary>
        /// <param name="reader">The reader that contains the packed class.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Returns the size of the byte representation of this class.
        /// </summary>
        public override int GetByteLength()
        {

            // No extra fields, so the length is the base's 26 bytes.
            int retVal = base.GetByteLength();

            return retVal;
        }



        /// <summary>
        /// Returns a deep copy of this instance of this message class
        /// </summary>
        public new SetTdmConfigRequest Clone()
        {
            SetTdmConfigRequest retVal = new SetTdmConfigRequest();


            // The port is cloned so that the copy and the original do not share a PortLabel.
            retVal.Port = this.Port.Clone();
            retVal.TimeBaseDivisior = this.TimeBaseDivisior;
            retVal.TdmLinkInterval = this.TdmLinkInterval;
            retVal.ExtraInterval = this.ExtraInterval;
            retVal.ExtraPeriodEnabled = this.ExtraPeriodEnabled;
            retVal.TdmLinkedModeEnabled = this.TdmLinkedModeEnabled;
            retVal.SlaMessageUnit = this.SlaMessageUnit;


            return retVal;
        }


        object ICloneable.Clone()
        {
            return Clone();
        }


        /// <summary>
        /// Creates an instance of the response class for this request class and sets its fields according to this
        /// object's fields.
        /// </summary>
        public GetTdmConfigResponse ToGetResponse()
        {
            GetTdmConfigResponse retVal = new GetTdmConfigResponse();

            // The port is cloned so the new response does not share the PortLabel with this
            // request.
            retVal.Port = this.Port.Clone();
            retVal.TimeBaseDivisior = this.TimeBaseDivisior;
            retVal.TdmLinkInterval = this.TdmLinkInterval;
            retVal.ExtraInterval = this.ExtraInterval;
            retVal.ExtraPeriodEnabled = this.ExtraPeriodEnabled;
            retVal.TdmLinkedModeEnabled = this.TdmLinkedModeEnabled;
            retVal.SlaMessageUnit = this.SlaMessageUnit;

            return retVal;
        }

    }
}
