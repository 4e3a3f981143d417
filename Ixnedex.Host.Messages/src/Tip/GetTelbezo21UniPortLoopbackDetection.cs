/*
 * Defines a get-request message that carries one ONU port label and sends it over an OLT
 * connection. The base class holds the port, raises change notification for it, and handles its
 * equality, binary packing and byte length. The derived request adds message id 598, send
 * overloads, cloning and conversion to a set response. Each send passes a new, empty response
 * object to the connection and wraps the reply in a SendResult. SendResult checks that the reply
 * echoes the same TargetPort. The Try variants return that result; the Send variants also throw
 * any errors it holds.
 */
using System;
using System.Linq;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezo21UniPortLoopbackDetectionRequestBase : PackableNotifyBase, IEquatable<GetTelbezo21UniPortLoopbackDetectionRequestBase>
    {
        
        /// <summary>
        /// Set by the parameterless constructor, which every other constructor chains to, and the
        /// setter rejects null. Pack, Equals and GetByteLength dereference it without checks.
        /// </summary>
        private TelbezoOnuPortLabelBase targetPort;

        public GetTelbezo21UniPortLoopbackDetectionRequestBase()
        {
            // Provides a default label, so the request can be packed, compared or measured before
            // a port is assigned.
            targetPort = new Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabel21();
        }
        
        public GetTelbezo21UniPortLoopbackDetectionRequestBase(
            TelbezoOnuPortLabelBase targetPort):
            this()
        {
            // Assigns through the property so the null check and PropertyChanged apply. A field
            // write would bypass both.
            this.TargetPort = targetPort;
        }

        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // An equal value returns before the null check, so no PropertyChanged event fires
                // for a no-op assignment.
                if (value == TargetPort) return;
                if (value == null) throw new ArgumentNullException();
                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }
        /// <summary>
        /// Equality rests on TargetPort alone, the only field. A null other gives false rather than
        /// throwing.
        /// </summary>
        public bool Equals(GetTelbezo21UniPortLoopbackDetectionRequestBase other)
        {
            if (other == null) return false;
            return
                this.TargetPort.Equals(other.TargetPort);
        }

        /// <summary>
        /// The wire form is just the port label's own packed bytes, with nothing written before or
        /// after.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // StaticUnpack builds a new label, which goes through the setter and so can raise
            // PropertyChanged. A nested unpack failure is rethrown with "TargetPort" and the inner
            // FailurePath, so the error names the failing field.
            try { this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader); }
            catch (MessageUnpackException ex) { throw new MessageUnpackException("TargetPort", ex.FailurePath); }
        }
        
        /// <summary>
        /// Must stay in step with Pack: the length is exactly the port label's length, because Pack
        /// writes nothing else.
        /// </summary>
        public virtual int GetByteLength() {
            int bytes = 0;
            bytes += this.TargetPort.GetByteLength();
            return bytes;
        }
    }
    
    public class GetTelbezo21UniPortLoopbackDetectionRequest : GetTelbezo21UniPortLoopbackDetectionRequestBase, IMessageRequest, ICloneable, IEquatable<GetTelbezo21UniPortLoopbackDetectionRequest>
    {
        #region constructors
        public GetTelbezo21UniPortLoopbackDetectionRequest()
        {
        }
        
        public GetTelbezo21UniPortLoopbackDetectionRequest(
            TelbezoOnuPortLabelBase targetPort):
            this()
        {
            this.TargetPort = targetPort;
        }
        #endregion
        
        #region IMessageRequest Members
        /// <summary>
        /// Explicit implementation, so 598 is reachable only through the interface. It is the id
        /// the framework uses for this message.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 598; } }

        /// <summary>Sends get message and waits for response.</summary>
        /// <returns>Result containing request, response, and status</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // The fresh response object is passed for olt.Send to fill. Constructing SendResult
            // can throw IDFieldMismatchException, so TrySend is not free of exceptions.
            return new SendResult(olt.Send(this, new GetTelbezo21UniPortLoopbackDetectionResponse()));
        }

        /// <summary>Sends get message and waits for response.</summary>
        /// <returns>Result containing request, response, and status</returns>
        /// <exception cref="ResultErrorException">Thrown if result contained Telnet exception</exception>
        /// <exception cref="ResponseException">Thrown if result contained OLT response error</exception>
        public SendResult Send(OltCommunication olt)
        {
            // TrySend first, then ThrowErrorExceptions turns any failure held in the result into
            // an exception. A successful result is returned unchanged.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        
        /// <summary>Sends get message and waits for response.</summary>
        /// <returns>Result containing request, response, and status</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            // Same as the single-argument TrySend, but passes a TimeSpan limit to olt.Send.
            return new SendResult(olt.Send(this, new GetTelbezo21UniPortLoopbackDetectionResponse(), timeout));
        }

        /// <summary>Sends get message and waits for response.</summary>
        /// <returns>Result containing request, response, and status</returns>
        /// <exception cref="ResultErrorException">Thrown if result contained Telnet exception</exception>
        /// <exception cref="ResponseException">Thrown if result contained OLT response error</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        
        /// <summary>Sends get message and waits for response.</summary>
        /// <returns>Result containing request, response, and status</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            // Same as the other overloads, with the limit given in milliseconds.
            return new SendResult(olt.Send(this, new GetTelbezo21UniPortLoopbackDetectionResponse(), timeoutMs));
        }

        /// <summary>Sends get message and waits for response.</summary>
        /// <returns>Result containing request, response, and status</returns>
        /// <exception cref="ResultErrorException">Thrown if result contained Telnet exception</exception>
        /// <exception cref="ResponseException">Thrown if result contained OLT response error</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        
        #endregion
        
        #region IEquatable Members

        /// <summary>
        /// No fields are added here, so equality is the base check on TargetPort.
        /// </summary>
        public bool Equals(GetTelbezo21UniPortLoopbackDetectionRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }
        #endregion

        #region IBytePackable Members
        /// <summary>
        /// Adds no bytes of its own, so the packed form matches the base.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion
        #region IHasByteLength Members
        /// <summary>
        /// Equals the base length, since Pack adds nothing.
        /// </summary>
        public override int GetByteLength()
        {
            int bytes = base.GetByteLength();
            return bytes;
        }

        #endregion
        #region ICloneable Members

        /// <summary>
        /// The port is cloned, so changing the copy's label does not alter this request's label.
        /// </summary>
        public GetTelbezo21UniPortLoopbackDetectionRequest Clone()
        {
            GetTelbezo21UniPortLoopbackDetectionRequest retVal = new GetTelbezo21UniPortLoopbackDetectionRequest();
            retVal.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return retVal;
        }

        object ICloneable.Clone() { return Clone(); }
        #endregion

        /// <summary>
        /// Copies only TargetPort into a new set response, cloning it so the two objects do not
        /// share the label.
        /// </summary>
        public SetTelbezo21UniPortLoopbackDetectionResponse ToSetResponse()
        {
            SetTelbezo21UniPortLoopbackDetectionResponse retVal = new SetTelbezo21UniPortLoopbackDetectionResponse();
            retVal.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return retVal;
        }

        /// <summary>
        /// Result of SendRequest
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // Runs only when the send succeeded. If the reply's TargetPort differs from the
                // request's, the constructor throws, so a mismatched reply never reaches the
                // caller as a result.
                if (IsSuccess && !this.Request.TargetPort.Equals(Response.TargetPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }
            /// <summary>Request sent to OLT</summary>
            public new GetTelbezo21UniPortLoopbackDetectionRequest Request { get { return (GetTelbezo21UniPortLoopbackDetectionRequest)base.Request; } }
            /// <summary>Response received from OLT, or null if no response was received.</summary>
            public new GetTelbezo21UniPortLoopbackDetectionResponse Response { get { return (GetTelbezo21UniPortLoopbackDetectionResponse)base.Response; } }
        }
    }
}
