/*
 * Defines the reply to message 311, which carries only the target ONU port label. Pack, Unpack and
 * GetByteLength work on that label alone, so the encoded reply is exactly the label's bytes. The
 * request's SendResult compares this TargetPort with its own and throws when they differ. Clone
 * and the convert methods copy the label into a new instance of this type or of the related Get
 * and Add message types.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class DeleteTelbezoClassificationResponse: PackableBase, IMessageResponse, IEquatable<DeleteTelbezoClassificationResponse>
    {
        /// <summary>
        /// This is the only field, and it is the ID that SendResult checks against the request.
        /// </summary>
        private TelbezoOnuPortLabel targetPort;

        #region IMessagePart Members
        /// <summary>
        /// Must stay 311 to pair with DeleteTelbezoClassificationRequest.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get { return 311; }
        }
        #endregion

        #region Constructors

        public DeleteTelbezoClassificationResponse()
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
                // A null value is rejected so that Pack, Equals and Clone never have to deal with
                // a missing label.
                if(value==null) { throw new ArgumentNullException(); }

                this.targetPort = value;
            }
        }
        #endregion

        #region IEquatable<DeleteTelbezoClassificationResponse> Members

        public bool Equals(DeleteTelbezoClassificationResponse other)
        {            
            if(other == null) { return false; }
            // Equality depends only on the port label, because the reply carries nothing else.
            if(!TargetPort.Equals(other.TargetPort)) { return false; }

            return true;
        }

        #endregion

        #region Pack/Unpack Methods
        public override void Pack(BinaryWriter writer)
        {
            // Nothing comes before or after the label, so the encoded length equals
            // TargetPort.GetByteLength().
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
            len += TargetPort.GetByteLength();
            return len;
        }
        #endregion

        #region Clone Methods

        public DeleteTelbezoClassificationResponse Clone()
        {
            DeleteTelbezoClassificationResponse duplicate = new DeleteTelbezoClassificationResponse();
            // The label is cloned rather than shared, so changing the copy leaves this instance
            // unchanged.
            duplicate.TargetPort = (TelbezoOnuPortLabel)this.TargetPort.Clone();
            return duplicate;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #region Convert Methods
        /// <summary>
        /// Only the port is carried over, since a Get request needs nothing more than the target
        /// port.
        /// </summary>
        public GetTelbezoClassificationRequest ToGetRequest()
        {
            GetTelbezoClassificationRequest request = new GetTelbezoClassificationRequest();

            request.TargetPort = this.TargetPort.Clone();
            return request;
        }

        public AddTelbezoClassificationResponse ToAddResponse()
        {
            AddTelbezoClassificationResponse response = new AddTelbezoClassificationResponse();

            response.TargetPort = this.TargetPort.Clone();
            return response;
        }
        #endregion
    }
}
