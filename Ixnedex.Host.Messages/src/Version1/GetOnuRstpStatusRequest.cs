using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Retrieve spanning tree status and configuration for an ONU.
    /// </summary>
    public class GetOnuRstpStatusRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetOnuRstpStatusRequest>
    {
        #region Ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuRstpStatusRequest"/> class.
        /// </summary>
        public GetOnuRstpStatusRequest()
        {
            // OnuMac is never null: it starts as a fresh address and the setter rejects null.
            this.onuMac = new Utilities.MacAddress();
        }
        #endregion Ctors


        #region Public Properties

        private MacAddress onuMac;

        /// <summary>
        /// Onu MAC address.
        /// </summary>
        public MacAddress OnuMac 
        {
            get { return this.onuMac; }
            set
            {
                // A reference check, so assigning the same instance raises no event.
                if (value == this.OnuMac) { return; }
                if (value == null) throw new ArgumentNullException();
                
                this.onuMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        #endregion Public Properties

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuRstpStatusRequest"/> class.
        /// </summary>
        /// <param name="onuMac">Onu MAC address.</param>
        public GetOnuRstpStatusRequest(MacAddress onuMac) : this()
        {
            // Goes through the setter, so a null argument throws ArgumentNullException.
            this.OnuMac = onuMac;
        }

        /// <summary>
        /// Holds the result of sending a <see cref="GetOnuRstpStatusRequest" /> message through
        /// the <see cref="OltCommunication"/> class.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps a raw send result and checks that the response names the same ONU as the
            /// request.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The MAC is compared only on success, since a failed exchange may carry no
                // response.
                if(this.IsSuccess) {
                    // A response for a different ONU raises IDFieldMismatchException from this
                    // constructor even in TrySend, so TrySend can still throw.
                    if(!this.Request.OnuMac.Equals(this.Response.OnuMac)) {
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! OnuMac value was {0}, is now {1}",
                            this.Request.OnuMac, this.Response.OnuMac)
                        );
                    }
                }
            }

            /// <summary>
            /// Converts the Request property to a <see cref="GetOnuRstpStatusRequest"/> object.
            /// </summary>
            public new GetOnuRstpStatusRequest Request { get { return (GetOnuRstpStatusRequest)base.Request; } }

            /// <summary>
            /// Converts the Response property to a <see cref="GetOnuRstpStatusResponse"/> object.
            /// </summary>
            public new GetOnuRstpStatusResponse Response { get { return (GetOnuRstpStatusResponse)base.Response; } }
        }

        /// <summary>
        /// Serialize the contents of the <see cref="GetOnuRstpStatusRequest"/> object and
        /// send it to an OLT through the provided <see cref="OltCommunication"/> object.
        /// 
        /// Will send the request and determine the success, timeout, or error condition of
        /// the request, and return the results. Does not throw exceptions for a failed request.
        /// This method uses the default message timeout.
        /// </summary>
        /// <param name="olt">Connection to an OLT which to send this message</param>
        /// <returns>Outcome of the command and response object</returns>
        /// <exception cref="IDFieldMismatchException">The identifying fields of the response have been found to 
        /// not match the identifying fields of the request.</exception>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is given to each send to be filled from the reply.
            return new SendResult(
                olt.Send(this, new GetOnuRstpStatusResponse())
            );
        }

        /// <summary>
        /// Serialize the contents of the <see cref="GetOnuRstpStatusRequest"/> object and
        /// send it to an OLT through the provided <see cref="OltCommunication"/> object.
        /// 
        /// Will send the request and determine the success, timeout, or error condition of
        /// the request, and return the results. Throws exceptions for a failed request.
        /// This method uses the default message timeout.
        /// </summary>
        /// <param name="olt">Connection to an OLT which to send this message</param>
        /// <returns>Outcome of the command and response object</returns>
        /// <exception cref="IDFieldMismatchException">The identifying fields of the response have been found to 
        /// not match the identifying fields of the request.</exception>
        /// <exception cref="CommandErrorException">The command returned an error</exception>
        /// <exception cref="MessageFramework.InvalidFieldException">The contents of this message are not valid.</exception>
        /// <exception cref="CommandTimeoutException">The command timed out.</exception>
        public SendResult Send(OltCommunication olt)
        {
            // The result is built before errors are thrown, so an ID mismatch surfaces ahead of
            // command errors.
            SendResult ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }


        /// <summary>
        /// Serialize the contents of the <see cref="GetOnuRstpStatusRequest"/> object and
        /// send it to an OLT through the provided <see cref="OltCommunication"/> object.
        /// 
        /// Will send the request and determine the success, timeout, or error condition of
        /// the request, and return the results. Does not throw exceptions for a failed request.
        /// </summary>
        /// <param name="olt">Connection to an OLT which to send this message</param>
        /// <param name="timeout">Timeout to use for sending this message</param>
        /// <returns>Outcome of the command and response object</returns>
        /// <exception cref="IDFieldMismatchException">The identifying fields of the response have been found to 
        /// not match the identifying fields of the request.</exception>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(this, new GetOnuRstpStatusResponse(), timeout)
            );
        }


        /// <summary>
        /// Serialize the contents of the <see cref="GetOnuRstpStatusRequest"/> object and
        /// send it to an OLT through the provided <see cref="OltCommunication"/> object.
        /// 
        /// Will send the request and determine the success, timeout, or error condition of
        /// the request, and return the results. Throws exceptions for a failed request.
        /// </summary>
        /// <param name="olt">Connection to an OLT which to send this message</param>
        /// <param name="timeout">Timeout to use for sending this message</param>
        /// <returns>Outcome of the command and response object</returns>
        /// <exception cref="IDFieldMismatchException">The identifying fields of the response have been found to 
        /// not match the identifying fields of the request.</exception>
        /// <exception cref="CommandErrorException">The command returned an error</exception>
        /// <exception cref="MessageFramework.InvalidFieldException">The contents of this message are not valid.</exception>
        /// <exception cref="CommandTimeoutException">The command timed out.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }


        /// <summary>
        /// Serialize the contents of the <see cref="GetOnuRstpStatusRequest"/> object and
        /// send it to an OLT through the provided <see cref="OltCommunication"/> object.
        /// 
        /// Will send the request and determine the success, timeout, or error condition of
        /// the request, and return the results. Does not throw exceptions for a failed request.
        /// </summary>
        /// <param name="olt">Connection to an OLT which to send this message</param>
        /// <param name="timeoutMs">Timeout to use for sending this message, in milliseconds</param>
        /// <returns>Outcome of the command and response object</returns>
        /// <exception cref="IDFieldMismatchException">The identifying fields of the response have been found to 
        /// not match the identifying fields of the request.</exception>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(
                olt.Send(this, new GetOnuRstpStatusResponse(), timeoutMs)
            );
        }

        /// <summary>
        /// Serialize the contents of the <see cref="GetOnuRstpStatusRequest"/> object and
        /// send it to an OLT through the provided <see cref="OltCommunication"/> object.
        /// 
        /// Will send the request and determine the success, timeout, or error condition of
        /// the request, and return the results. Throws exceptions for a failed request.
        /// </summary>
        /// <param name="olt">Connection to an OLT which to send this message</param>
        /// <param name="timeoutMs">Timeout to use for sending this message, in milliseconds</param>
        /// <returns>Outcome of the command and response object</returns>
        /// <exception cref="IDFieldMismatchException">The identifying fields of the response have been found to 
        /// not match the identifying fields of the request.</exception>
        /// <exception cref="CommandErrorException">The command returned an error</exception>
        /// <exception cref="MessageFramework.InvalidFieldException">The contents of this message are not valid.</exception>
        /// <exception cref="CommandTimeoutException">The command timed out.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }

        /// <summary>
        /// <see cref="IMessagePart.MessageID"/>
        /// </summary>
        ushort IMessagePart.MessageID { get { return 196; } }

        #region IEquatable<GetOnuRstpStatusRequest> Members

        /// <summary>
        /// Test this object and another object for equivalency.
        /// 
        /// This method tests whether or not the calling object and the provided object have the same values for all fields.
        /// </summary>
        /// <param name="other">Object to be compared to this object</param>
        /// <returns>true if the objects are equal, false otherwise</returns>
        public bool Equals(GetOnuRstpStatusRequest other)
        {
            if(other == null) { return false; }
            // Only the MAC identifies the request, so comparing it covers every field.
            if(!this.OnuMac.Equals(other.OnuMac)) { return false; }

            return true;
        }

        #endregion

        #region Pack Members

        /// <summary>
        /// Serialize this object so that it can be sent to the OLT.
        /// </summary>
        /// <param name="writer">BinaryWriter object to use to write raw data</param>
        public override void Pack(BinaryWriter writer)
        {
            // The MAC is the whole payload, matching the six bytes reported by GetByteLength.
            this.OnuMac.Pack(writer);
        }

        #endregion

        #region Unpack Members

        /// <summary>
        /// Deserialize this object so that it can be used.
        /// </summary>
        /// <param name="reader">BinaryReader object to use to read raw data</param>
        public override void Unpack(BinaryReader reader)
        {
            try {
                // The MAC is unpacked into the existing instance rather than replacing it, so no
                // PropertyChanged event is raised.
                this.OnuMac.Unpack(reader);
            }
            catch(Exception) {
                // Any failure, such as a short stream, is reported as an unpack error on OnuMac.
                throw new MessageUnpackException("OnuMac");
            }
        }

        #endregion

        #region Get Size Members

        /// <summary>
        /// <see cref="IHasByteLength.GetByteLength"/>
        /// </summary>
        public virtual int GetByteLength()
        {
            int ret = 0;
            // Six bytes for the MAC address, the only field.
            ret += 6;
            return ret;
        }

        #endregion

        /// <summary>
        /// Clone this object so that it is a separate but identical copy.
        /// </summary>
        public GetOnuRstpStatusRequest Clone()
        {
            GetOnuRstpStatusRequest ret = new GetOnuRstpStatusRequest();
            // The MAC is cloned so the copy can change its address without affecting this request.
            ret.OnuMac = this.OnuMac.Clone();
            return ret;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
