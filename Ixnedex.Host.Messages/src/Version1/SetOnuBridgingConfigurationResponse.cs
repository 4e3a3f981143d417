/*
 * Defines the reply to the Set ONU bridging configuration request. Its only payload is the ONU
 * inherited from GetOnuBridgingConfigurationRequestBase, which the request's SendResult compares
 * with the ONU that was sent. ToGetRequest turns the reply into a Get request for the same ONU.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    public class SetOnuBridgingConfigurationResponse : GetOnuBridgingConfigurationRequestBase, 
        IMessageResponse,
        IEquatable<SetOnuBridgingConfigurationResponse>,
        ICloneable
    {
        #region Construction
        public SetOnuBridgingConfigurationResponse()
        {
        }
        #endregion

        #region IBytePackable Members
        /// <summary>
        /// Returns the same ID that SetOnuBridgingConfigurationRequest reports, so the request and
        /// its reply share one message ID.
        /// </summary>
        ushort  IMessagePart.MessageID
        {
            get
            {
                return (ushort)MessageIDs.SetOnuBridgingConfigurationRequest;
            }
        }
        #endregion

        #region IEquatable<SetOnuBridgingConfigurationResponse> Members

        public bool Equals(SetOnuBridgingConfigurationResponse other)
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

        public new SetOnuBridgingConfigurationResponse Clone()
        {
            var clone = new SetOnuBridgingConfigurationResponse();
            // The ONU is the whole payload, so cloning it is enough to copy the response.
            clone.Onu = Onu.Clone();
            return clone;
        }

        object ICloneable.Clone() { return Clone(); }

        #endregion

        #region Pairing
        public GetOnuBridgingConfigurationRequest ToGetRequest()
        {
            var result = new GetOnuBridgingConfigurationRequest();
            // The Get request receives a clone of the ONU rather than this response's reference.
            result.Onu = Onu.Clone();

            return result;
        }
        #endregion
    }
}
