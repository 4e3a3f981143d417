/*
 * Defines the reply to the Set OLT queue configuration request. It adds nothing to the empty
 * GetOltQueueConfigurationRequestBase, so it packs to zero bytes. It can be turned into an equally
 * empty Get request for the descriptor's response converter.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetOltQueueConfigurationResponse : GetOltQueueConfigurationRequestBase, 
        IMessageResponse,
        IEquatable<SetOltQueueConfigurationResponse>,
        ICloneable
    {
        #region Construction
        public SetOltQueueConfigurationResponse()
        {
        }
        #endregion

        #region IBytePackable Members
        /// <summary>
        /// Reports the same ID as SetOltQueueConfigurationRequest, so the request and its reply
        /// share one message ID.
        /// </summary>
        ushort  IMessagePart.MessageID
        {
            get
            {
                return (ushort)MessageIDs.SetOltQueueConfigurationRequest;
            }
        }
        #endregion

        #region IEquatable<SetOltQueueConfigurationResponse> Members

        public bool Equals(SetOltQueueConfigurationResponse other)
        {
            if (ReferenceEquals(other, null)) return false;
            return base.Equals(other);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            var result = base.GetByteLength();
            return result;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// With no fields to copy, a clone is just a new instance.
        /// </summary>
        public new SetOltQueueConfigurationResponse Clone()
        {
            var clone = new SetOltQueueConfigurationResponse();
            return clone;
        }

        object ICloneable.Clone() { return Clone(); }

        #endregion

        #region Pairing
        public GetOltQueueConfigurationRequest ToGetRequest()
        {
            // Nothing to copy, since neither this response nor the Get request carries a payload.
            var result = new GetOltQueueConfigurationRequest();

            return result;
        }
        #endregion
    }
}
