/*
 * Defines the reply to message 310, which holds only the target ONU port label. The request's
 * SendResult compares this label with the request's own. The label is also the whole of what Pack
 * writes and Unpack reads, and Clone deep-copies it.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class TelbezoClearClassificationResponse: PackableBase, IMessageResponse, IEquatable<TelbezoClearClassificationResponse>
    {
        /// <summary>
        /// Set in the constructor and kept non-null by the setter.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;

        #region IMessagePart Members
        /// <summary>
        /// Must stay 310 to pair with TelbezoClearClassificationRequest.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 310; }
        }
        #endregion

        #region Constructors

        public TelbezoClearClassificationResponse()
        {
            this.targetPort = new TelbezoOnuPortLabel();

        }
        #endregion

        #region Properties
        public TelbezoOnuPortLabel TargetPort
        {
            get { return this.targetPort; }
            set
            {
                // Rejecting null keeps Pack, Unpack and Equals from dereferencing a missing label.
                if(value==null) { throw new ArgumentNullException(); }

                this.targetPort = value;
            }
        }
        #endregion

        #region IEquatable<TelbezoClearClassificationResponse> Members

        public bool Equals(TelbezoClearClassificationResponse other)
        {            
            if(other == null) { return false; }
            if(!TargetPort.Equals(other.TargetPort)) { return false; }

            return true;
        }

        #endregion

        #region Pack/Unpack Methods
        public override void Pack(BinaryWriter writer)
        {
            // Unpack reads the label in place into the existing object rather than replacing it.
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
            // For example, a label that encodes as 4 bytes makes the whole reply 4 bytes.
            len += TargetPort.GetByteLength();
            return len;
        }
        #endregion

        #region Clone Methods

        public TelbezoClearClassificationResponse Clone()
        {
            TelbezoClearClassificationResponse duplicate = new TelbezoClearClassificationResponse();
            // The label is cloned rather than shared, so the copy can be changed independently.
            duplicate.TargetPort = (TelbezoOnuPortLabel)this.TargetPort.Clone();
            return duplicate;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}
