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
    /// Request an ONU's TELBEZO 2.1 optical transceiver diagnosis
    /// </summary>
    public class GetTelbezo21OpticalTransceiverDiagnosisRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetTelbezo21OpticalTransceiverDiagnosisRequest>
    {
        
        #region Properties

        /// <summary>
        /// The diagnosis request is keyed by ONU MAC address rather than by port label.
        /// </summary>
        private MacAddress targetOnu;
        #endregion //Properties

        #region Constructors

        /// <summary>
        /// Request an ONU's TELBEZO 2.1 optical transceiver diagnosis
        /// </summary>
        public GetTelbezo21OpticalTransceiverDiagnosisRequest()
        {
            // A default MacAddress keeps TargetOnu non-null for Pack, Equals and Clone.
            this.targetOnu = new MacAddress();
        }

        #region Full Parameter
        
        /// <summary>
        /// Request an ONU's TELBEZO 2.1 optical transceiver diagnosis
        /// </summary>
        /// <param name="targetOnu">ONU Mac Address</param>
        public GetTelbezo21OpticalTransceiverDiagnosisRequest(MacAddress targetOnu)
            : this()
        {
            TargetOnu = targetOnu;
        }
        #endregion //Full Parameter

        #endregion //Constructors

        #region Field Properties

        /// <summary>
        /// ONU Mac Address (MacAddress)
        /// </summary>
        public MacAddress TargetOnu
        {
            get { return targetOnu; }
            set
            {
                // A reference check, as in the other setters; null is rejected only after it.
                if (value == this.TargetOnu) return;
                if (value == null) throw new ArgumentNullException();
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        #endregion //Field Properties
        
        #region Base Overrides

        /// <summary>
        /// IMessagePart ID of this message
        /// </summary>
        ushort IMessagePart.MessageID
        {
            // 585 is this message's own ID and must match its response and descriptor.
            get { return 585; }
        }


        /// <summary>
        /// Send a GetTelbezo21OpticalTransceiverDiagnosisRequest to an OLT, and check for general transport errors.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <returns>The SendResult result</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResultException">OLT rejected request with an error code.</exception>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">Message could not be sent.</exception>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21OpticalTransceiverDiagnosisResponse()));

        }
        
        /// <summary>
        /// Send a GetTelbezo21OpticalTransceiverDiagnosisRequest to an OLT.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <returns>The SendResult result</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResultException">OLT rejected request with an error code.</exception>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">Message could not be sent.</exception>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        
        /// <summary>
        /// Send a GetTelbezo21OpticalTransceiverDiagnosisRequest to an OLT, with a custom timeout.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <param name="timeout">Timeout to wait before throwing an OltCommunicationException.</param>
        /// <returns>The SendResult result</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResultException">OLT rejected request with an error code.</exception>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">Message could not be sent.</exception>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21OpticalTransceiverDiagnosisResponse(), timeout));
            
        }
                /// <summary>
        /// Send a GetTelbezo21OpticalTransceiverDiagnosisRequest to an OLT, with a custom timeout.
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
        /// Send a GetTelbezo21OpticalTransceiverDiagnosisRequest to an OLT, with a custom timeout.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <param name="timeoutMs">Timeout, in milliseconds, to wait before throwing an OltCommunicationException.</param>
        /// <returns>The SendResult result</returns>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResultException">OLT rejected request with an error code.</exception>
        /// <exception cref="OltCommunicationLib.OltCommunicationException">Message could not be sent.</exception>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetTelbezo21OpticalTransceiverDiagnosisResponse(), timeoutMs));
            
        }
                /// <summary>
        /// Send a GetTelbezo21OpticalTransceiverDiagnosisRequest to an OLT, with a custom timeout.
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

        #region IEquatable<GetTelbezo21OpticalTransceiverDiagnosisRequest> Members

        /// <summary>
        /// Compares this GetTelbezo21OpticalTransceiverDiagnosisRequest object against another for equality
        /// </summary>
        /// <param name="other">The object to compare against</param>
        /// <returns>True if equal</returns>
        public bool Equals(GetTelbezo21OpticalTransceiverDiagnosisRequest other)
        {
            // Casting to object forces a reference null check, so any == operator that MacAddress
            // or its base might define is skipped.
            if ((object)other == null) return false;

            return this.TargetOnu.Equals(other.TargetOnu);
        }
        #endregion //IEquatable<GetTelbezo21OpticalTransceiverDiagnosisRequest> Members

        #region Packable Members

        /// <summary>
        /// Serialize this GetTelbezo21OpticalTransceiverDiagnosisRequest to a binary stream
        /// </summary>
        /// <param name="writer">The writer to serialize to.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
        }

        /// <summary>
        /// Deserialize this GetTelbezo21OpticalTransceiverDiagnosisRequest from a binary stream
        /// </summary>
        /// <param name="reader">The reader to deserialize from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing MacAddress object instead of replacing it, so no
            // PropertyChanged is raised and anything holding the old reference sees the new value.
            try { TargetOnu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("TargetOnu"); }
        }

        /// <summary>
        /// Length, in bytes, of this message when packed
        /// </summary>
        /// <returns>The packed length</returns>
        public virtual int GetByteLength()
        {
            int length = 0;
            // A fixed 6 bytes, one MAC address, unlike the port request whose length depends on
            // the label.
            length += 6;
            return length;
        }
        #endregion //Packable Members

        #region ICloneable Members

        /// <summary>
        /// Create a deep(ish) copy of this GetTelbezo21OpticalTransceiverDiagnosisRequest object
        /// </summary>
        /// <returns>A copy of this GetTelbezo21OpticalTransceiverDiagnosisRequest</returns>
        public GetTelbezo21OpticalTransceiverDiagnosisRequest Clone()
        {
            GetTelbezo21OpticalTransceiverDiagnosisRequest clone = new GetTelbezo21OpticalTransceiverDiagnosisRequest();
            // Clone returns a MacAddress directly, so no cast is needed, unlike the port label's
            // clone.
            clone.TargetOnu = this.TargetOnu.Clone();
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
                // On success the reply must echo the requested MAC; a mismatch throws
                // IDFieldMismatchException from the constructor.
                if (this.IsSuccess &&
                    !this.Request.TargetOnu.Equals(this.Response.TargetOnu))
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}",
                        Request.TargetOnu, Response.TargetOnu));
            }

            /// <summary>
            /// The request-side message part.
            /// </summary>
            public new GetTelbezo21OpticalTransceiverDiagnosisRequest Request
            {
                get { return (GetTelbezo21OpticalTransceiverDiagnosisRequest)base.Request; }
            }
            
            /// <summary>
            /// The response-side message part.
            /// </summary>
            public new GetTelbezo21OpticalTransceiverDiagnosisResponse Response
            {
                get { return (GetTelbezo21OpticalTransceiverDiagnosisResponse)base.Response; }
            }
        }
        #endregion //Result Class
    }
    
}
