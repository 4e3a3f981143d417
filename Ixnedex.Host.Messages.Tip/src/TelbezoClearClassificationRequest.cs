/*
 * Defines message 310, a request that carries only a target ONU port label. Encoding and length
 * calculation both cover the label alone. Each Send overload differs only in whether it passes no
 * timeout, a TimeSpan or milliseconds to the OLT call. Each one supplies a new
 * TelbezoClearClassificationResponse and wraps the outcome in SendResult. SendResult throws
 * IDFieldMismatchException when a successful reply names a different port than the request.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class TelbezoClearClassificationRequest: PackableBase, IMessageRequest, IEquatable<TelbezoClearClassificationRequest>
    {
        /// <summary>
        /// Never null: the constructor sets it and the setter rejects null.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;

        #region IMessagePart Members
        /// <summary>
        /// Must match TelbezoClearClassificationResponse and the descriptor, which both also use 310.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 310; }
        }
        #endregion

        #region Constructors

        public TelbezoClearClassificationRequest()
        {
            this.targetPort = new TelbezoOnuPortLabel();

        }
        
        /// <summary>
        /// Chains to the default constructor and then assigns through the setter, so passing a null
        /// label throws ArgumentNullException.
        /// </summary>
        public TelbezoClearClassificationRequest(TelbezoOnuPortLabel targetPort) : this()
        {
            this.TargetPort = targetPort;

        }
        #endregion

        #region Properties
        public TelbezoOnuPortLabel TargetPort
        {
            get { return this.targetPort; }
            set
            {
                // Keeping the label non-null lets Pack, Equals and SendResult use it without
                // checks.
                if(value==null) { throw new ArgumentNullException(); }

                this.targetPort = value;
            }
        }
        #endregion

        #region Methods
        public SendResult Send(OltCommunication olt)
        {
            // The empty response object is passed to the OLT call together with the request, and
            // SendResult checks the pair afterwards.
            return new SendResult(olt.Send(this,new TelbezoClearClassificationResponse()));   
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new TelbezoClearClassificationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new TelbezoClearClassificationResponse(), timeoutMs));
        }
        #endregion

        #region IEquatable<TelbezoClearClassificationRequest> Members

        public bool Equals(TelbezoClearClassificationRequest other)
        {            
            if(other == null) { return false; }
            // Two requests are equal exactly when their port labels are equal.
            if(!TargetPort.Equals(other.TargetPort)) { return false; }

            return true;
        }

        #endregion

        #region Pack/Unpack Methods
        public override void Pack(BinaryWriter writer)
        {
            // The request body is just the port label; no count or other fields follow it.
            TargetPort.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            TargetPort.Unpack(reader);
        }
        #endregion

        #region IHasByteLength Members

        public Int32 GetByteLength()
        {
            Int32 len = 0;
            // The length must match the bytes Pack writes, which here are only the label's bytes.
            len += TargetPort.GetByteLength();
            return len;
        }
        #endregion

        #region Clone Methods

        public TelbezoClearClassificationRequest Clone()
        {
            TelbezoClearClassificationRequest duplicate = new TelbezoClearClassificationRequest();
            // The label is deep-copied through its own Clone, so the duplicate shares no state
            // with this instance.
            duplicate.TargetPort = (TelbezoOnuPortLabel)this.TargetPort.Clone();
            return duplicate;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #region SendResult Class
        public sealed class SendResult: SendMessageResponse
        {
            internal SendResult(SendMessageResponse result): base(result)
            {
                // The port comparison happens only when IsSuccess is true, and a mismatch raises
                // an exception instead of returning a result.
                if(IsSuccess && !this.Request.TargetPort.Equals(this.Response.TargetPort))
                { throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetPort value was {0}, is now {1}",this.Request.TargetPort,this.Response.TargetPort)); }
                
            }

            #region Properties

            /// <summary>
            /// Hides the base Request and casts it to this message type, which is safe because the
            /// Send overloads always pass this.
            /// </summary>
            public new TelbezoClearClassificationRequest Request
            {
                get { return (TelbezoClearClassificationRequest)base.Request; }
            }

            public new TelbezoClearClassificationResponse Response
            {
                get { return (TelbezoClearClassificationResponse)base.Response; }
            }
            #endregion
        }
        #endregion    
    }
}
