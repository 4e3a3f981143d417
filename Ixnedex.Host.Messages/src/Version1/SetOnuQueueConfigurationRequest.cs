/*
 * Asks for an ONU's queue configuration to be set under message ID 88, reusing the full layout and
 * packing of GetOnuQueueConfigurationResponseBase unchanged. Each send method passes the request
 * and a new, empty SetOnuQueueConfigurationResponse to an OltCommunication and wraps the outcome
 * in SendResult. SendResult checks that the reply names the same ONU MAC as the request. Clone and
 * ToGetResponse set their fields through the property setters, so the bound checks apply to them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.OltCommunication.Transport.Udp;
using System.IO;
using Ixnedex.Host.OltCommunication;

namespace Ixnedex.Host.Messages.Version1 {
    public class SetOnuQueueConfigurationRequest : GetOnuQueueConfigurationResponseBase, IMessageRequest, IEquatable<SetOnuQueueConfigurationRequest> {
        public SetOnuQueueConfigurationRequest() : base() {
        }
        public SetOnuQueueConfigurationRequest(MacAddress onuMac, IEnumerable<Structures.OnuQueueConfigGroup> upLinks, IEnumerable<Structures.OnuQueueConfigGroup> dnPorts, IEnumerable<byte> floodingQueueSizes) :
            base(onuMac, upLinks, dnPorts, floodingQueueSizes) { }
        public SetOnuQueueConfigurationRequest(MacAddress onuMac, IEnumerable<Structures.OnuQueueConfigGroup> upLinks, IEnumerable<Structures.OnuQueueConfigGroup> dnPorts, params byte[] floodingQueueSizes) :
            base(onuMac, upLinks, dnPorts, floodingQueueSizes) { }

        #region Interface-Required
        /// <summary>
        /// The matching response type reports the same ID, 88.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 88; } }
        public class SendResult : OltCommunicationLib.SendMessageResponse {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) {
                // Only a successful exchange is checked. If the reply's OnuMac differs from the
                // request's, IDFieldMismatchException is raised while the result is being built.
                if(IsSuccess && (!Request.OnuMac.Equals(Response.OnuMac))) {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuMac value was {0}, is now {1}", Request.OnuMac, Response.OnuMac));
                }
            }
            /// <summary>
            /// These hide the base properties so that callers get the concrete request and response
            /// types.
            /// </summary>
            public new SetOnuQueueConfigurationRequest Request {
                get { return (SetOnuQueueConfigurationRequest)base.Request; }
            }
            public new SetOnuQueueConfigurationResponse Response {
                get { return (SetOnuQueueConfigurationResponse)base.Response; }
            }
        }
        #endregion

        #region Send Methods
        /// <summary>
        /// TrySend returns the result without raising for errors, while the matching Send calls
        /// ThrowErrorExceptions before returning. The MAC check in SendResult runs in both cases.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            return new SendResult(olt.Send(this, new SetOnuQueueConfigurationResponse()));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt) {
            SendResult res = TrySend(olt);
            res.ThrowErrorExceptions();
            return res;
        }
        /// <summary>
        /// The timeout overloads differ only in passing a TimeSpan or a count of milliseconds
        /// through to olt.Send.
        /// </summary>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetOnuQueueConfigurationResponse(), timeout));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout) {
            SendResult res = TrySend(olt, timeout);
            res.ThrowErrorExceptions();
            return res;
        }
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new SetOnuQueueConfigurationResponse(), timeoutMs));
        }
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            SendResult res = TrySend(olt, timeoutMs);
            res.ThrowErrorExceptions();
            return res;
        }
        #endregion
        #region Overrides of PackableNotifyBase

        /// <summary>
        /// Hides the base Equals for this type. Since no fields are added, equality is the base
        /// comparison of the MAC and the three lists.
        /// </summary>
        public new bool Equals(SetOnuQueueConfigurationRequest other) {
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

        /// <summary>
        /// No fields are added, so the length is the base length unchanged.
        /// </summary>
        public override int GetByteLength() {
            int len = base.GetByteLength();
            return len;
        }
        #endregion

        #region Implementation of ICloneable<SetOnuQueueConfigurationRequest>
        /// <summary>
        /// Clones the existing SetOnuQueueConfigurationRequest
        /// </summary>
        /// <returns>The cloned SetOnuQueueConfigurationRequest</returns>
        public SetOnuQueueConfigurationRequest Clone() {
            // Each field is set through its property setter, so every cloned list must report the
            // same bounds as the new object's list, or the setter throws ArgumentException.
            var clone = new SetOnuQueueConfigurationRequest();
            clone.OnuMac  = this.OnuMac.Clone();
            clone.UpLinks  = this.UpLinks.Clone();
            clone.DnPorts  = this.DnPorts.Clone();
            clone.FloodingQueueSizes  = this.FloodingQueueSizes.Clone();
            return clone;
        }

        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion
        /// <summary>
        /// Creates a new GetOnuQueueConfigurationResponse using the shared base values from the request.
        /// </summary>
        /// <returns>The new GetOnuQueueConfigurationResponse</returns>
        public GetOnuQueueConfigurationResponse ToGetResponse() {
            // Each of the four values passes through its Clone method before it is assigned, and
            // the response's list setters apply the bound check.
            var response = new GetOnuQueueConfigurationResponse();
            response.OnuMac = OnuMac.Clone();
            response.UpLinks = UpLinks.Clone();
            response.DnPorts = DnPorts.Clone();
            response.FloodingQueueSizes = FloodingQueueSizes.Clone();
            return response;
        }
    }
}
