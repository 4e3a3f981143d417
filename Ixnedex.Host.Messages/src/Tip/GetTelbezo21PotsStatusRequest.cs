using System;
using System.IO;
using System.Linq;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Request information about POTS RJ-11 TELBEZO 2.1 IAD port
    /// </summary>
    public class GetTelbezo21PotsStatusRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezo21PotsStatusRequest>
    {
        
        #region Properties

        private TelbezoOnuPortLabelBase targetPort;
        #endregion //Properties

        #region Constructors

        /// <summary>
        /// Request information about POTS RJ-11 TELBEZO 2.1 IAD port
        /// </summary>
        public GetTelbezo21PotsStatusRequest()
        {
            // A fresh TELBEZO 2.1 label is set here so TargetPort is never null, which Pack, Equals
            // and GetByteLength rely on.
            this.targetPort = new TelbezoOnuPortLabel21();
        }

        #region Full Parameter
        
        /// <summary>
        /// Request information about POTS RJ-11 TELBEZO 2.1 IAD port
        /// </summary>
        /// <param name="targetPort">Target TELBEZO 2.1 ONU port label</param>
        public GetTelbezo21PotsStatusRequest(TelbezoOnuPortLabelBase targetPort)
            : this()
        {
            // Goes through the property setter, so a null port throws ArgumentNullException
            // instead of leaving the default label in place.
            TargetPort = targetPort;
        }
        #endregion //Full Parameter

        #endregion //Constructors

        #region Field Properties

        /// <summary>
        /// Target TELBEZO 2.1 ONU port label (TelbezoOnuPortLabelBase)
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get { return targetPort; }
            set
            {
                // This is a reference comparison, so an equal but distinct label object still
                // replaces the stored one and raises PropertyChanged.
                if (value == this.TargetPort) return;
                // Null is rejected only after the identity check; because the field is never null,
                // a null value never matches it and always reaches this throw.
                if (value == null) throw new ArgumentNullException();
                targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }
        #endregion //Field Properties
        
        #region Base Overrides

        /// <summary>
        /// IMessagePart ID of this message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // Must match the response's MessageID and the descriptor's 623 so the request and its
            // reply pair up as one message type.
            get { return 623; }
        }


        /// <summary>
        /// Send a GetTelbezo21PotsStatusRequest to an OLT, and check for general transport errors.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <returns>The SendResult result</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResultException">OLT rejected request with an error code.</exception>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">Message could not be sent.</exception>
        public SendResult TrySend(OltCommunication olt)
        {
            // A new empty response is handed to the transport, which fills it from the reply;
            // SendResult then checks that the echoed TargetPort matches.
            return new SendResult(olt.Send(this, new GetTelbezo21PotsStatusResponse()));

        }
        
        /// <summary>
        /// Send a GetTelbezo21PotsStatusRequest to an OLT.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <returns>The SendResult result</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResultException">OLT rejected request with an error code.</exception>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">Message could not be sent.</exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            // Unlike TrySend, this throws if the OLT returned an error code, so callers that want
            // to inspect failures should use TrySend.
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Send a GetTelbezo21PotsStatusRequest to an OLT, with a custom timeout.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <param name="timeout">Timeout to wait before throwing an OltCommunicationException.</param>
        /// <returns>The SendResult result</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResultException">OLT rejected request with an error code.</exception>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">Message could not be sent.</exception>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21PotsStatusResponse(), timeout));
            
        }
                /// <summary>
        /// Send a GetTelbezo21PotsStatusRequest to an OLT, with a custom timeout.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <param name="timeout">Timeout to wait before throwing an OltCommunicationException.</param>
        /// <returns>The SendResult result</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResultException">OLT rejected request with an error code.</exception>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">Message could not be sent.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
                
        /// <summary>
        /// Send a GetTelbezo21PotsStatusRequest to an OLT, with a custom timeout.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <param name="timeoutMs">Timeout, in milliseconds, to wait before throwing an OltCommunicationException.</param>
        /// <returns>The SendResult result</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResultException">OLT rejected request with an error code.</exception>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">Message could not be sent.</exception>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21PotsStatusResponse(), timeoutMs));
            
        }
                /// <summary>
        /// Send a GetTelbezo21PotsStatusRequest to an OLT, with a custom timeout.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <param name="timeoutMs">Timeout, in milliseconds, to wait before throwing an OltCommunicationException.</param>
        /// <returns>The SendResult result</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResultException">OLT rejected request with an error code.</exception>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">Message could not be sent.</exception>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
                
        #endregion //Base Overrides

        #region IEquatable<GetTelbezo21PotsStatusRequest> Members

        /// <summary>
        /// Compares this GetTelbezo21PotsStatusRequest object against another for equality
        /// </summary>
        /// <param name="other">The object to compare against</param>
        /// <returns>True if equal</returns>
        public bool Equals(GetTelbezo21PotsStatusRequest other)
        {
            // Only TargetPort is compared, because it is the only field a request carries.
            if (other == null) return false;

            return this.TargetPort.Equals(other.TargetPort);
        }
        #endregion //IEquatable<GetTelbezo21PotsStatusRequest> Members

        #region Packable Members

        /// <summary>
        /// Serialize this GetTelbezo21PotsStatusRequest to a binary stream
        /// </summary>
        /// <param name="writer">The writer to serialize to.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The request body on the wire is only the packed port label; its length comes from
            // the label itself.
            TargetPort.Pack(writer);
        }

        /// <summary>
        /// Deserialize this GetTelbezo21PotsStatusRequest from a binary stream
        /// </summary>
        /// <param name="reader">The reader to deserialize from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // A nested failure keeps its FailurePath and is rewrapped under "TargetPort", so the
            // error names where decoding stopped.
            try
            { TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader); }
            catch (MessageUnpackException me) { throw new MessageUnpackException("TargetPort", me.FailurePath); }
        }

        /// <summary>
        /// Length, in bytes, of this message when packed
        /// </summary>
        /// <returns>The packed length</returns>
        public virtual int GetByteLength()
        {
            // The total is just the label's own packed length, which can differ between label
            // subclasses.
            int length = 0;
            length += TargetPort.GetByteLength();
            return length;
        }
        #endregion //Packable Members

        #region ICloneable Members

        /// <summary>
        /// Create a deep(ish) copy of this GetTelbezo21PotsStatusRequest object
        /// </summary>
        /// <returns>A copy of this GetTelbezo21PotsStatusRequest</returns>
        public GetTelbezo21PotsStatusRequest Clone()
        {
            GetTelbezo21PotsStatusRequest clone = new GetTelbezo21PotsStatusRequest();
            // The label is cloned so that changing the copy's port does not change the original's
            // port.
            clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion //ICloneable Members

        #region Result Class
        /// <summary>
        /// The message send result returned from a .Send or .TrySend.
        /// It hold the raw, transport layer information for the SendMessage/ rawtrace.
        /// It also holds the Request and Response, but each are of a proper message type.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Construct a type-safe specific wrapper around a SendMessageResponse.
            /// Do not use this constructor directly, use olt.Send instead.
            /// </summary>
            /// <param name="result">The general transport message result.</param>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // On success the reply must echo the port that was asked for; a mismatch throws
                // IDFieldMismatchException from the constructor, so no SendResult is returned.
                if (this.IsSuccess &&
                    !this.Request.TargetPort.Equals(this.Response.TargetPort))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}",
                        Request.TargetPort, Response.TargetPort));
            }

            /// <summary>
            /// The request-side message part.
            /// </summary>
            public new GetTelbezo21PotsStatusRequest Request
            {
                // The cast holds because the transport was given this request, so base.Request is
                // always this type here.
                get { return (GetTelbezo21PotsStatusRequest)base.Request; }
            }
            
            /// <summary>
            /// The response-side message part.
            /// </summary>
            public new GetTelbezo21PotsStatusResponse Response
            {
                // The cast holds because TrySend always passes a GetTelbezo21PotsStatusResponse as the
                // reply holder.
                get { return (GetTelbezo21PotsStatusResponse)base.Response; }
            }
        }
        #endregion //Result Class
    }
    
}
