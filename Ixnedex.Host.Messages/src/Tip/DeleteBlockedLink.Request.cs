using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Unblock link so that it may register
    /// </summary>
    public class DeleteBlockedLinkRequest : PackableNotifyBase, IMessageRequest, IEquatable<DeleteBlockedLinkRequest>
    {
        /// <summary>
        /// Both fields are created in the constructor and the setters refuse null, so Pack, Equals
        /// and Clone may dereference them without checks.
        /// </summary>
        private PortLabel eponPort;
        private MacAddress linkReg;


        #region Constructors and Initializers
        /// <summary>
        /// Default constructor providing default values
        /// </summary>
        public DeleteBlockedLinkRequest()
        {
            // Non-null defaults let a request built with the empty constructor be packed or
            // unpacked in place at once.
            eponPort = new PortLabel();
            linkReg = new MacAddress();
        }

        /// <summary>
        /// Constructor that initializes all fields to the specified value(s)
        /// </summary>
        public DeleteBlockedLinkRequest(
            PortLabel eponPort,
            MacAddress linkReg)
            : this()
        {
            // Assigning through the properties rather than the fields applies the null check and
            // raises change notifications.
            EponPort = eponPort;
            LinkReg = linkReg;
        }
        #endregion

        #region Fields

        /// <summary>
        /// OLT EPON port
        /// </summary>
        public PortLabel EponPort
        {
            get {
                return eponPort;
            }
            set
            {
                // An equal value returns before the null check, so null is rejected only when the
                // current value differs.
                if (value == EponPort) return;
                if (value == null) throw new ArgumentNullException();
                eponPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));
            }
        }

        /// <summary>
        /// Link to unblock
        /// </summary>
        public MacAddress LinkReg
        {
            get {
                return linkReg;
            }
            set
            {
                if (value == LinkReg) return;
                if (value == null) throw new ArgumentNullException();
                linkReg = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkReg"));
            }
        }

        #endregion

        #region IMessageRequest Members

        /// <summary>
        /// The request and the response share ID 17, which the descriptor also registers; all three
        /// must change together.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get {
                return 17;
            }
        }

        /// <summary>
        /// Attempts to Send the request and pairs it with an appropriate response on
        /// the given InputOutput object. Does NOT throw an exception if unsuccessful.
        /// Assumes default timeout.
        /// </summary>
        /// <param name="olt">Communication object through which to execute the request</param>
        /// <returns>SendResult object indicating if the transaction was successful.</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response object is handed to the connection so the reply is unpacked into a
            // matching type.
            return new SendResult(olt.Send(this, new DeleteBlockedLinkResponse()));
        }

        /// <summary>
        /// Sends the request and pairs it with an appropriate response on the
        /// given InputOutput object. Throws an exception if unsuccessful.
        /// Assumes default timeout.
        /// </summary>
        /// <param name="olt">OLT communication object through which to execute the request</param>
        /// <returns>SendResult object indicating if the transaction was successful.</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Send is TrySend followed by raising any recorded error, so both paths share one
            // sending routine.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to Send the request and pairs it with an appropriate response on
        /// the given InputOutput object. Does NOT throw an exception if unsuccessful.
        /// Waits for the specified amount of time and cancels if no response (or error)
        /// has been received.
        /// </summary>
        /// <param name="olt">Communication object through which to execute the request</param>
        /// <param name="timeout">Amount of time to wait for a response before giving up and throwing an exception (occurs approximately).</param>
        /// <returns>SendResult object indicating if the transaction was successful.</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // The TimeSpan overload differs from the default one only in passing the timeout
            // through.
            return new SendResult(olt.Send(this, new DeleteBlockedLinkResponse(), timeout));
        }

        /// <summary>
        /// Sends the request and pairs it with an appropriate response on the
        /// given InputOutput object. Throws an exception if unsuccessful.
        /// Waits for the specified amount of time and cancels if no response (or error)
        /// has been received.
        /// </summary>
        /// <param name="olt">OLT communication object through which to execute the request</param>
        /// <param name="timeout">Amount of time to wait for a response before giving up and throwing an exception (occurs approximately).</param>
        /// <returns>SendResult object indicating if the transaction was successful.</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Attempts to Send the request and pairs it with an appropriate response on
        /// the given InputOutput object. Does NOT throw an exception if unsuccessful.
        /// Waits for the specified amount of time and cancels if no response (or error)
        /// has been received.
        /// </summary>
        /// <param name="olt">OLT communication object through which to execute the request</param>
        /// <param name="timeoutMs">Amount of time (in milliseconds) to wait for a response before giving up and throwing an exception (occurs approximately).</param>
        /// <returns>SendResult object indicating if the transaction was successful.</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // The millisecond overload passes an int timeout, so a caller's unit must be
            // milliseconds here.
            return new SendResult(olt.Send(this, new DeleteBlockedLinkResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the request and pairs it with an appropriate response on the
        /// given InputOutput object. Throws an exception if unsuccessful.
        /// Waits for the specified amount of time and cancels if no response (or error)
        /// has been received.
        /// </summary>
        /// <param name="olt">OLT communication object through which to execute the request</param>
        /// <param name="timeoutMs">Amount of time (in milliseconds) to wait for a response before giving up and throwing an exception (occurs approximately).</param>
        /// <returns>SendResult object indicating if the transaction was successful.</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #region SendResult Class

        /// <summary>
        /// Extends SendMessageResponse and provides strongly-typed access to the 
        /// request and response messages. Also validates that the ID fields of
        /// the request and response match.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// The base copies the generic result; this wrapper only adds typed access and the ID
            /// check.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result) 
            {
                // EponPort is the ID field echoed by the OLT. A reply for another port throws even
                // though the exchange succeeded. The check runs only on success, because Response
                // may be null otherwise.
                if (IsSuccess && !Request.EponPort.Equals(Response.EponPort)) 
                    throw new IDFieldMismatchException(
                        string.Format(
                            "ID field mismatch! EponPort value was {0}, is now {1}",
                            Request.EponPort,
                            Response.EponPort));
            }

            /// <summary>
            /// The request message.
            /// </summary>
            /// <returns>DeleteBlockedLinkRequest request object</returns>
            public new DeleteBlockedLinkRequest Request
            {
                get { return (DeleteBlockedLinkRequest)base.Request; }
            }

            /// <summary>
            /// The response message. May be null if IsSuccess is false!
            /// Check Status to determine the error, if any. May also be null
            /// if ExceptionOccurred is true and the exception is one of the
            /// following types:
            /// OltRejectedRequestException,
            /// ErrorPacketReceivedException,
            /// Utilities.Communication.Olt.CommandTimedOutException,
            /// Utilities.Communication.Olt.CommandAbortedException
            /// </summary>
            /// <returns>DeleteBlockedLinkResponse response object</returns>
            public new DeleteBlockedLinkResponse Response
            {
                // The cast presumes the framework unpacked into the DeleteBlockedLinkResponse
                // passed from TrySend.
                get { return (DeleteBlockedLinkResponse)base.Response; }
            }
        }

        #endregion

        #endregion

        #region Object.Equals support and Cloning methods

        /// <summary>
        /// Used internally by Object.Equals
        /// </summary>
        /// <param name="other">Other DeleteBlockedLinkRequest to compare</param>
        /// <returns>True if equal, False otherwise</returns>
        public bool Equals(DeleteBlockedLinkRequest other)
        {
            // The cast to object forces a reference null test and skips any overloaded ==
            // operator.
            if ((object)other == null) return false;

            return
                EponPort.Equals(other.EponPort) &&
                LinkReg.Equals(other.LinkReg);
        }

        /// <summary>
        /// Field order here must match Unpack and the wire layout: EponPort first, then LinkReg.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            EponPort.Pack(writer);
            LinkReg.Pack(writer);
        }

        /// <summary>
        /// Does NOT call OnPropertyChanged
        /// </summary>
        /// <param name="reader">Deserializer to use</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each field gets its own try block so the exception names the field where reading
            // stopped.
            try
            {
                EponPort.Unpack(reader);
            }
            catch (Exception)
            {

                // The inner exception is dropped; only the field name reaches the caller.
                throw new MessageUnpackException("EponPort");
            }

            try
            {
                LinkReg.Unpack(reader);
            }
            catch (Exception)
            {

                throw new MessageUnpackException("LinkReg");
            }
        }

        /// <summary>
        /// Returns the current length of this object in bytes. 
        /// </summary>
        /// <returns>The length of this object, in bytes.</returns>
        public virtual int GetByteLength()
        {
            int length = 0;

            // Fixed sizes: 8 bytes for the port label plus 6 for the MAC address gives 14 bytes in
            // total.
            length += 8; // EponPort
            length += 6; // LinkReg

            return length;
        }

        public DeleteBlockedLinkRequest Clone()
        {
            DeleteBlockedLinkRequest item = new DeleteBlockedLinkRequest();

            // Each field is cloned so the copy shares no mutable field objects with this request.
            item.EponPort = EponPort.Clone();
            item.LinkReg = LinkReg.Clone();

            return item;
        }

        object ICloneable.Clone()
        {
            return (object)Clone();
        }

        #endregion
    }
}
