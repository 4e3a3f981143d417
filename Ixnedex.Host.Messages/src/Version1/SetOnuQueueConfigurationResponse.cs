/*
 * Acknowledges a set-queue-configuration exchange under message ID 88. It carries only the ONU MAC
 * address inherited from GetOnuQueueConfigurationRequestBase, so it packs to six bytes.
 * SetOnuQueueConfigurationRequest.SendResult compares this MAC with the MAC in the request.
 */
using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.OltCommunication.Transport.Udp;
using System.IO;

namespace Ixnedex.Host.Messages.Version1 {
    public class SetOnuQueueConfigurationResponse : GetOnuQueueConfigurationRequestBase, IMessageResponse, IEquatable<SetOnuQueueConfigurationResponse> {
        public SetOnuQueueConfigurationResponse() {
        }

        #region Interface-Required
        /// <summary>
        /// Same ID as SetOnuQueueConfigurationRequest, which pairs the two messages.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 88; } }
        #endregion

        #region Overrides of PackableNotifyBase

        /// <summary>
        /// Equality is just the base MAC comparison, since this type adds no fields.
        /// </summary>
        public new bool Equals(SetOnuQueueConfigurationResponse other) {
            if(other == null) { return false; }
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }
        #endregion
        #region Implementation of IHasByteLength

        public override int GetByteLength() {
            int len = base.GetByteLength();
            return len;
        }
        #endregion

        #region Implementation of ICloneable<SetOnuQueueConfigurationResponse>
        /// <summary>
        /// Clones the existing SetOnuQueueConfigurationResponse
        /// </summary>
        /// <returns>The cloned SetOnuQueueConfigurationResponse</returns>
        public SetOnuQueueConfigurationResponse Clone() {
            // OnuMac is the only field to set. It goes through the setter, which refuses null.
            var clone = new SetOnuQueueConfigurationResponse();
            clone.OnuMac  = this.OnuMac.Clone();
            return clone;
        }

        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion
        /// <summary>
        /// Creates a new GetOnuQueueConfigurationRequest using the shared base values from the response.
        /// </summary>
        /// <returns>The new GetOnuQueueConfigurationRequest</returns>
        public GetOnuQueueConfigurationRequest ToGetRequest() {
            // The new get-request carries this response's MAC, passed through Clone, and no other
            // value.
            var request = new GetOnuQueueConfigurationRequest();
            request.OnuMac = OnuMac.Clone();
            return request;
        }
    }
}
