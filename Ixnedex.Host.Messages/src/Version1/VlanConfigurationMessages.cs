using System;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.Messages.Version1.ScalarFields;
using Ixnedex.Host.Messages.Version1.BasicFields;
using Ixnedex.Host.Messages.Version1.CompositeFields;
using Ixnedex.Host.Messages.Version1.ListFields;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1 {
    #region message class
    /// <summary>Get IGMP frame copy mode.</summary>
    public class GetIgmpFrameCopyModeRequest : GetIgmpFrameCopyModeRequestBase, IMessageRequest, IEquatable<GetIgmpFrameCopyModeRequest> {
        /// <summary>Message ID.</summary>
        UInt16 IMessagePart.MessageID { get { return 213; } }

        /// <summary>Create a new message object that contains the default values for all of its message fields.</summary>
        public GetIgmpFrameCopyModeRequest(MacAddress target)
            : this() {
            // Goes through the setter, so base-class validation, if any, applies here as well.
            this.Target = target;
        }
        /// <summary>Create a new message object that contains the default values for all of its message fields.</summary>
        public GetIgmpFrameCopyModeRequest()
            :base() {
        }


        /// <summary>Attempt to send the request via <paramref name="olt"/>.
        /// <para><seealso cref="OltCommunication.TrySend(IMessageRequest, IMessageResponse)"/></para></summary>
        public SendResult TrySend(OltCommunication olt) { return new SendResult(olt.Send(this, new GetIgmpFrameCopyModeResponse())); }
        /// <summary>Send the request via <paramref name="olt"/>.</summary>
        /// <exception cref="OltCommunicationLib.SendMessageException">Thrown if the send process fails.</exception>
        /// <exception cref="OltResponseErrorRecievedException">Thrown if the OLT returns a non-success ErrorCode.</exception>
        /// <exception cref="MessageUnpackException">Thrown if the OLT response could not be read.</exception>
        public SendResult Send(OltCommunication olt) {
            SendResult result = this.TrySend(olt);
            // Send differs from TrySend only in turning a failed result into an exception. On
            // success it returns the same result.
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>Attempt to send the request via <paramref name="olt"/> and wait <paramref name="timeout"/> length of time for a response.
        /// <para><seealso cref="OltCommunication.TrySend(IMessageRequest, IMessageResponse, TimeSpan)"/></para></summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) { return new SendResult(olt.Send(this, new GetIgmpFrameCopyModeResponse(), timeout)); }
        /// <summary>Send the request via <paramref name="olt"/> and wait <paramref name="timeout"/> length of time for a response.</summary>
        /// <exception cref="OltCommunicationLib.SendMessageException">Thrown if the send process fails.</exception>
        /// <exception cref="OltResponseErrorRecievedException">Thrown if the OLT returns a non-success ErrorCode.</exception>
        /// <exception cref="MessageUnpackException">Thrown if the OLT response could not be read.</exception>
        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>Attempt to send the request via <paramref name="olt"/> and wait <paramref name="timeoutMs"/> length of time for a response.
        /// <para><seealso cref="OltCommunication.TrySend(IMessageRequest, IMessageResponse, Int32)"/></para></summary>
        public SendResult TrySend(OltCommunication olt, Int32 timeoutMs) { return new SendResult(olt.Send(this, new GetIgmpFrameCopyModeResponse(), timeoutMs)); }
        /// <summary>Send the request via <paramref name="olt"/> and wait <paramref name="timeoutMs"/> length of time for a response.</summary>
        /// <exception cref="OltCommunicationLib.SendMessageException">Thrown if the send process fails.</exception>
        /// <exception cref="OltResponseErrorRecievedException">Thrown if the OLT returns a non-success ErrorCode.</exception>
        /// <exception cref="MessageUnpackException">Thrown if the OLT response could not be read.</exception>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs) {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>Check equality of two messages.</summary>
        public Boolean Equals(GetIgmpFrameCopyModeRequest other) {
            if (other == null) { return false; }
            if(!base.Equals(other)) { return false; }
            return true;
        }


        /// <summary>Write the contents of the message to a byte stream.</summary>
        public override void Pack(BinaryWriter writer) {
            // The request adds no fields of its own, so its wire format is entirely the base
            // class's.
            base.Pack(writer);
        }

        /// <summary>Read the contents of the message from a byte stream.</summary>
        /// <exception cref="MessageUnpackException">Thrown if the message could not be read from the byte stream.</exception>
        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }


        /// <summary>Get the byte length of this message (4 + message size).</summary>
        public override Int32 GetByteLength() {
            // Nothing is added to the base length because this class adds no fields.
            Int32 length = base.GetByteLength();
            return length;
        }

        #region Cloning

        /// <summary>Clone this object.</summary>
        public GetIgmpFrameCopyModeRequest Clone() {
            GetIgmpFrameCopyModeRequest cloned = new GetIgmpFrameCopyModeRequest();
            cloned.Target = this.Target.Clone();
            return cloned;
        }
        /// <summary>Clone this object.</summary>
        Object ICloneable.Clone() { return this.Clone(); }

        #endregion // Cloning

        /// <summary>Create a copy of this object as a response message.</summary>
        public SetIgmpFrameCopyModeResponse ToSetResponse() {
            // Only Target is copied, which is the only data a request holds. The converter
            // registered for message 214 relies on this.
            var cloned = new SetIgmpFrameCopyModeResponse();
            cloned.Target = this.Target.Clone();
            return cloned;
        }

        /// <summary>Container class for request &amp; response from a SendMessage call.</summary>
        public class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result)
                :base(result) {
                // A successful send whose response names a different Target than the request
                // throws IDFieldMismatchException, so callers never get data from the wrong OLT as
                // a success. Results that are not successful skip this check, since their Response
                // can be null.
                if (IsSuccess && !Request.Target.Equals(Response.Target)) {
                    throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
                }
            }

            /// <summary>Returns the request given to SendMessage.</summary>
            public new GetIgmpFrameCopyModeRequest Request { get { return (GetIgmpFrameCopyModeRequest)base.Request; } }
            /// <summary>Returns the response received from SendMessage.  Returns null if no response was received.</summary>
            public new GetIgmpFrameCopyModeResponse Response { get { return (GetIgmpFrameCopyModeResponse)base.Response; } }
        }
    }

    /// <summary>Get IGMP frame copy mode.</summary>
    public class GetIgmpFrameCopyModeResponse : GetIgmpFrameCopyModeResponseBase, IMessageResponse, IEquatable<GetIgmpFrameCopyModeResponse> {
        /// <summary>Message ID.</summary>
        UInt16 IMessagePart.MessageID { get { return 213; } }

        /// <summary>Check equality of two messages.</summary>
        public Boolean Equals(GetIgmpFrameCopyModeResponse other) {
            if (other == null) { return false; }
            if(!base.Equals(other)) { return false; }
            return true;
        }


        /// <summary>Write the contents of the message to a byte stream.</summary>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        /// <summary>Read the contents of the message from a byte stream.</summary>
        /// <exception cref="MessageUnpackException">Thrown if the message could not be read from the byte stream.</exception>
        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }


        /// <summary>Get the byte length of this message (4 + message size).</summary>
        public override Int32 GetByteLength() {
            Int32 length = base.GetByteLength();
            return length;
        }

        #region Cloning

        /// <summary>Clone this object.</summary>
        public GetIgmpFrameCopyModeResponse Clone() {
            GetIgmpFrameCopyModeResponse cloned = new GetIgmpFrameCopyModeResponse();
            // Target and VlanConfig are deep-cloned. PerOlt is assigned directly.
            cloned.Target = this.Target.Clone();
            cloned.PerOlt = this.PerOlt;
            cloned.VlanConfig = this.VlanConfig.Clone();
            return cloned;
        }
        /// <summary>Clone this object.</summary>
        Object ICloneable.Clone() { return this.Clone(); }

        #endregion // Cloning

        /// <summary>Create a copy of this object as a request message.</summary>
        public SetIgmpFrameCopyModeRequest ToSetRequest() {
            // Turns a read result into a set request with the same values, so a mode that was read
            // can be edited and written back through message 214.
            var cloned = new SetIgmpFrameCopyModeRequest();
            cloned.Target = this.Target.Clone();
            cloned.PerOlt = this.PerOlt;
            cloned.VlanConfig = this.VlanConfig.Clone();
            return cloned;
        }

    }
    #endregion // message class

    #region descriptor class
    /// <summary>Metadata for GetIgmpFrameCopyMode</summary>
    class GetIgmpFrameCopyModeDescriptor : MessageDescriptor {
        public GetIgmpFrameCopyModeDescriptor()
            :base(typeof(GetIgmpFrameCopyModeRequest),
                  typeof(GetIgmpFrameCopyModeResponse),
                  (ushort)213,
                  "GetIgmpFrameCopyMode",
                  "Get IGMP Frame Copy Mode",
                  "IGMP frame copy -- See host interface document for detailed information",
                  Categories.Igmp) { }

        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                var converters = new IMessageConverter[] {
                    new MessageConverter<GetIgmpFrameCopyModeRequest, SetIgmpFrameCopyModeResponse>("Set IGMP Frame Copy Mode Response",
                                                                                                    (ushort)214,
                                                                                                    new MessagePartConverter<GetIgmpFrameCopyModeRequest, SetIgmpFrameCopyModeResponse>(ToSetResponse)),
                };
                return converters;
            }
        }

        private static SetIgmpFrameCopyModeResponse ToSetResponse(GetIgmpFrameCopyModeRequest source) { return source.ToSetResponse(); }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                var converters = new IMessageConverter[] {
                    new MessageConverter<GetIgmpFrameCopyModeResponse, SetIgmpFrameCopyModeRequest>("Set IGMP Frame Copy Mode Request",
                                                                                                    (ushort)214,
                                                                                                    new MessagePartConverter<GetIgmpFrameCopyModeResponse, SetIgmpFrameCopyModeRequest>(ToSetRequest)),
                };
                return converters;
            }
        }

        private static SetIgmpFrameCopyModeRequest ToSetRequest(GetIgmpFrameCopyModeResponse source) { return source.ToSetRequest(); }


        public override IEnumerable<IFieldDescriptor> GetAllFields() {
                // VlanConfigCount is listed as a field of its own, separate from the VlanConfig
                // list, like EntriesCount in the L3 message.
                var fields = new IFieldDescriptor[] {
                    new GetIgmpFrameCopyMode_IDField_TargetFieldDescriptor(),
                    new GetIgmpFrameCopyMode_Response_PerOltFieldDescriptor(),
                    new GetIgmpFrameCopyMode_Response_VlanConfigCountFieldDescriptor(),
                    new GetIgmpFrameCopyMode_Response_VlanConfigFieldDescriptor(),
                };
                return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            var fields = new IFieldDescriptor[] {
                new GetIgmpFrameCopyMode_IDField_TargetFieldDescriptor(),
            };
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            var fields = new IFieldDescriptor[] {
                new GetIgmpFrameCopyMode_IDField_TargetFieldDescriptor(),
            };
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            var fields = new IFieldDescriptor[] {
                new GetIgmpFrameCopyMode_IDField_TargetFieldDescriptor(),
                new GetIgmpFrameCopyMode_Response_PerOltFieldDescriptor(),
                new GetIgmpFrameCopyMode_Response_VlanConfigCountFieldDescriptor(),
                new GetIgmpFrameCopyMode_Response_VlanConfigFieldDescriptor(),
            };
            return fields;
        }
    }
    #endregion // descriptor class

    #region basic fields
    /// <summary>
    /// Bound to the base classes, so the same descriptor serves the request, the response and
    /// anything else derived from those bases.
    /// </summary>
    class GetIgmpFrameCopyMode_IDField_TargetFieldDescriptor : FieldDescriptor<MacAddress, GetIgmpFrameCopyModeRequestBase, GetIgmpFrameCopyModeResponseBase> {
        public GetIgmpFrameCopyMode_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "OLT MAC address") { }

        override public MacAddress GetValue(GetIgmpFrameCopyModeRequestBase parent) { return parent.Target; }
        override public void SetValue(GetIgmpFrameCopyModeRequestBase parent, MacAddress value) { parent.Target = value; }

        override public MacAddress GetValue(GetIgmpFrameCopyModeResponseBase parent) { return parent.Target; }
        override public void SetValue(GetIgmpFrameCopyModeResponseBase parent, MacAddress value) { parent.Target = value; }
    }
    #endregion // basic fields
}
