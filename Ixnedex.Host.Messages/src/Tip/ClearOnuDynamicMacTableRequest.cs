using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Clear all of the dynamic bridging entries
    /// </summary>
    public class ClearOnuDynamicMacTableRequest : PackableNotifyBase,
        IMessageRequest,
        IMessagePart,
        IBytePackable,
        ICloneable,
        IEquatable<ClearOnuDynamicMacTableRequest>
    {
        /// <summary>
        /// The port starts as a fresh PortLabel so PortToClear is never null, which Pack, Equals
        /// and Clone rely on.
        /// </summary>
        public ClearOnuDynamicMacTableRequest()
        {
            this.portToClear = new PortLabel();
        }

        public ClearOnuDynamicMacTableRequest(PortLabel portToClear) :
            this()
        {
            this.PortToClear = portToClear;
        }
        
        private PortLabel portToClear;
        /// <summary>
        /// ONU port to clear learned entries from
        /// </summary>
        public PortLabel PortToClear
        {
            get
            {
                return this.portToClear;
            }
            set
            {
                // Same reference returns early without an event; null is rejected, keeping the
                // non-null rule.
                if (value == this.PortToClear)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.portToClear = value;
                this.OnPropertyChanged(
                    new PropertyChangedEventArgs("PortToClear"));
            }
        }

        #region Send Functions

        /// <summary>
        /// Message ID 54 must match the response and the descriptor, or replies will not pair with
        /// this request.
        /// </summary>
        ushort IMessagePart.MessageID
        {
			get { return 54; }
        }

        /// <summary>
        /// Send this request over the specified olt communication.
        /// Uses whatever timeout OltCommunication was initialized with.
        ///
        /// This method will not throw OltCommunicationErrorExceptions,
        /// and instead will pass back the error information in the
        /// returned SendResult.
        ///
        /// If the return status is MessageSent,
        /// then the device responded in time, and the the response is valid.
        /// If it is not, you MUST NOT use the response at all,
        /// other than to report the error information.
        /// If the response indicates an error, the Erro field in the payload
        /// will be of type DeviceErrors.
        ///
        /// If any other return status is given, Response will be null.
        /// </summary>
        /// <param name="olt">Communication to send request over</param>
        /// <returns>Result of send command</returns>
        public new SendResult TrySend(OltCommunication olt)
        {
            // The response object is created empty here and filled in by the send call.
            return new SendResult(
                olt.Send(
                    this,
                    new ClearOnuDynamicMacTableResponse()));
        }

        /// <summary>
        /// Send this request over the specified olt communication.
        /// Uses whatever timeout OltCommunication was initialized with.
        ///
        /// This method will throw a OltCommunicationErrorException if the
        /// host did not send any response or an invalid response.
        /// Be sure to catch them!
        /// Please don't write exception-safe code with the Try methods!!
        /// </summary>
        /// <param name="olt">Communication to send request over</param>
        /// <returns>Result of send command</returns>
        public new SendResult Send(OltCommunication olt)
        {
            // Throwing variant: the checks are the same as TrySend, but errors become exceptions
            // after the result is built.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send this request over the specified communication,
        /// and wait the specified time for a response
        ///
        /// This method will not throw OltCommunicationErrorExceptions,
        /// and instead will pass back the error information in the
        /// returned SendResult.
        ///
        /// If the return status is MessageSent,
        /// then the device responded in time, and the the response is valid.
        /// If it is not, you MUST NOT use the response at all,
        /// other than to report the error information.
        /// If the response indicates an error, the Erro field in the payload
        /// will be of type DeviceErrors.
        ///
        /// If any other return status is given, Response will be null.
        /// </summary>
        /// <param name="olt">Communication to send request over</param>
        /// <param name="timeout">Time to wait for a response</param>
        /// <returns>Result of send command</returns>
        public new SendResult TrySend(
            OltCommunication olt,
            TimeSpan timeout)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new ClearOnuDynamicMacTableResponse(),
                    timeout));
        }

        /// <summary>
        /// Send this request over the specified communication,
        /// and wait the specified time for a response
        ///
        /// This method will throw a OltCommunicationErrorException if the
        /// host did not send any response or an invalid response.
        /// Be sure to catch them!
        /// Please don't write exception-safe code with the Try methods!!
        /// </summary>
        /// <param name="olt">Communication to send request over</param>
        /// <param name="timeout">Time to wait for a response</param>
        /// <returns>Result of send command</returns>
        public new SendResult Send(
            OltCommunication olt,
            TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Send this request over the specified communication,
        /// and wait the specified time in ms for a response
        ///
        /// This method will not throw OltCommunicationErrorExceptions,
        /// and instead will pass back the error information in the
        /// returned SendResult.
        ///
        /// If the return status is MessageSent,
        /// then the device responded in time, and the the response is valid.
        /// If it is not, you MUST NOT use the response at all,
        /// other than to report the error information.
        /// If the response indicates an error, the Erro field in the payload
        /// will be of type DeviceErrors.
        ///
        /// If any other return status is given, Response will be null.
        /// </summary>
        /// <param name="olt">Communication to send request over</param>
        /// <param name="timeoutMs">ms to wait for a response</param>
        /// <returns>Result of send command</returns>
        public new SendResult TrySend(
            OltCommunication olt,
            int timeoutMs)
        {
            return new SendResult(
                olt.Send(
                    this,
                    new ClearOnuDynamicMacTableResponse(),
                    timeoutMs));
        }

        /// <summary>
        /// Send this request over the specified communication,
        /// and wait the specified time in ms for a response
        ///
        /// This method will throw a OltCommunicationErrorException if the
        /// host did not send any response or an invalid response.
        /// Be sure to catch them!
        /// Please don't write exception-safe code with the Try methods!!
        /// </summary>
        /// <param name="olt">Communication to send request over</param>
        /// <param name="timeoutMs">ms to wait for a response</param>
        /// <returns>Result of send command</returns>
        public new SendResult Send(
            OltCommunication olt,
            int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Result of send operation for ClearOnuDynamicMacTableRequest
        /// and ClearOnuDynamicMacTableResponse
        /// </summary>
        public new class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                // The port is an ID field: a successful reply must echo the same port, otherwise
                // the reply belongs to another request and construction throws.
                if (this.IsSuccess)
                {
                    // Response is only read after IsSuccess, since it is null on any other status.
                    if (!Request.PortToClear.Equals(Response.PortToClear))
                    {
                        throw new IDFieldMismatchException(
                            string.Format(
                            "ID field mismatch! " +
                            "PortToClear value was " +
                            "{0}, is now {1}",
                            this.Request.PortToClear ,
                            this.Response.PortToClear));
                    }
                }
            }

            /// <summary>
            /// The request that was sent
            /// </summary>
            public new ClearOnuDynamicMacTableRequest Request
            {
                get
                {
                    // These casts hold because every TrySend overload pairs this request with a
                    // ClearOnuDynamicMacTableResponse.
                    return (ClearOnuDynamicMacTableRequest)
                        base.Request;
                }
            }

            /// <summary>
            /// The response that was received, or null if error
            /// </summary>
            public new ClearOnuDynamicMacTableResponse Response
            {
                get
                {
                    return (ClearOnuDynamicMacTableResponse)
                        base.Response;
                }
            }
        }
        #endregion

        #region IEquatable<ClearOnuDynamicMacTableRequest> Members

        /// <summary>
        /// Determines whether the specified
        /// ClearOnuDynamicMacTableRequest is equal to the current
        /// ClearOnuDynamicMacTableRequest.
        /// </summary>
        public bool Equals(ClearOnuDynamicMacTableRequest other)
        {
            if ((object)other == null)
            {
                return false;
            }          
			
            // Equality rests only on the port; a null argument gives false instead of throwing.
            return (
                this.PortToClear.Equals(other.PortToClear));
        }

        #endregion

        #region PackableNotifyBase Members

        public override void Pack(BinaryWriter writer)
        {
            this.PortToClear.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpack failures are wrapped with the field name so the caller learns which field
            // failed.
            try
            {
                this.PortToClear.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PortToClear");
            }
        }

        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// The body is the packed PortLabel, counted as 8 bytes; this must stay in step with what
        /// PortLabel.Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteCount = 0;
            byteCount += 8;
            return byteCount;
        }

        #endregion

        #region ICloneable Member

        public ClearOnuDynamicMacTableRequest Clone()
        {
            ClearOnuDynamicMacTableRequest result =
                new ClearOnuDynamicMacTableRequest();
            
            // The port is cloned so editing the copy does not change this request.
            result.PortToClear = this.PortToClear.Clone();

            return result;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
