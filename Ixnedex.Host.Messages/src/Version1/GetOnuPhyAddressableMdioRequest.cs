/*
 * Pairs a request carrying an ONU MAC address, a PHY address byte and a 16-bit register number
 * with a response that echoes those three ID fields and adds Mask and Val, both tagged with
 * message ID 143. Each TrySend overload builds an empty response, hands it and the request to
 * OltCommunication.Send, and wraps the outcome in SendResult. On a successful reply, the
 * SendResult constructor rejects a response whose ID fields differ from the request's. Send does
 * the same and then raises any error the result recorded. The descriptor registers the pair, says
 * which fields belong to the ID, the request and the response, and exposes converters that copy
 * fields into the message-144 set types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetOnuPhyAddressableMdioRequest :
        GetOnuPhyAddressableMdioRequestBase,
        IMessageRequest,
        IEquatable<GetOnuPhyAddressableMdioRequest>
    {
        public GetOnuPhyAddressableMdioRequest() : base() { }

        /// <summary>
        /// Chains to the parameterless constructor so base initialisation runs before the three ID
        /// fields are assigned.
        /// </summary>
        public GetOnuPhyAddressableMdioRequest(MacAddress onu, Byte phyAddr, UInt16 reg)
            : this()
        {
            Onu = onu;
            PhyAddr = phyAddr;
            Reg = reg;
        }

        /// <summary>
        /// Must stay equal to the response's MessageID and the descriptor's ID argument, since all
        /// three name the same message.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 143; } }

        /// <summary>
        /// Returns failures inside the result instead of throwing, but can still throw
        /// IDFieldMismatchException from the SendResult constructor when a successful reply echoes
        /// different ID fields.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            IMessageResponse responseTarget = new GetOnuPhyAddressableMdioResponse();
            SendMessageResponse sendResult = olt.Send(this, responseTarget);
            return new SendResult(sendResult);
        }

        /// <summary>
        /// Same as TrySend, then ThrowErrorExceptions turns any error recorded in the result into
        /// an exception.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same flow as the parameterless TrySend, with the TimeSpan passed on to
        /// OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            IMessageResponse responseTarget = new GetOnuPhyAddressableMdioResponse();
            SendMessageResponse sendResult = olt.Send(this, responseTarget, timeout);
            return new SendResult(sendResult);
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same flow as the TimeSpan overload, with the timeout given in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            IMessageResponse responseTarget = new GetOnuPhyAddressableMdioResponse();
            SendMessageResponse sendResult = olt.Send(this, responseTarget, timeoutMs);
            return new SendResult(sendResult);
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }






        /// <summary>
        /// A null argument gives false; otherwise the comparison is whatever the base class's
        /// Equals checks, since this class adds no fields of its own.
        /// </summary>
        public bool Equals(GetOnuPhyAddressableMdioRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Adds nothing to the wire layout, so the bytes written are exactly those the base class
        /// writes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Kept equal to the base length because Pack writes nothing beyond the base fields.
        /// </summary>
        public override Int32 GetByteLength()
        {
            Int32 result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// Onu goes through MacAddress.Clone rather than being assigned directly, while PhyAddr and
        /// Reg are value types and copy by assignment.
        /// </summary>
        public GetOnuPhyAddressableMdioRequest Clone()
        {
            GetOnuPhyAddressableMdioRequest result = new GetOnuPhyAddressableMdioRequest();
            result.Onu = Onu.Clone();
            result.PhyAddr = PhyAddr;
            result.Reg = Reg;
            return result;
        }

        object ICloneable.Clone() { return this.Clone(); }

		/// <summary>
		/// Fills only the three ID fields of the set response, because the request has no Mask or
		/// Val to carry over.
		/// </summary>
		public SetOnuPhyAddressableMdioResponse ToSetResponse()
		{
		    SetOnuPhyAddressableMdioResponse result = new SetOnuPhyAddressableMdioResponse();
		    result.Onu = Onu.Clone();
		    result.PhyAddr = PhyAddr;
		    result.Reg = Reg;
		    return result;
		}
        /// <summary>
        /// Typed view of the send outcome whose constructor enforces that a successful reply
        /// matches the request's ID fields.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Checks run only when IsSuccess is true, in the order Onu, PhyAddr, Reg, and the
            /// first mismatch throws. For example, a request for Reg 3 answered with Reg 4 throws
            /// with the text "Reg value was 3, is now 4".
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess)
                {
                    if (!Request.Onu.Equals(Response.Onu))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
                    if (!Request.PhyAddr.Equals(Response.PhyAddr))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! PhyAddr value was {0}, is now {1}", Request.PhyAddr, Response.PhyAddr));
                    if (!Request.Reg.Equals(Response.Reg))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Reg value was {0}, is now {1}", Request.Reg, Response.Reg));
                }
            }

            /// <summary>
            /// The cast holds for results built by TrySend, which always passes this request type
            /// to OltCommunication.Send.
            /// </summary>
            public new GetOnuPhyAddressableMdioRequest Request { get { return (GetOnuPhyAddressableMdioRequest)base.Request; } }

            /// <summary>
            /// The cast holds because TrySend always supplies a GetOnuPhyAddressableMdioResponse as
            /// the response target.
            /// </summary>
            public new GetOnuPhyAddressableMdioResponse Response { get { return (GetOnuPhyAddressableMdioResponse)base.Response; } }
        }
    }

    /// <summary>
    /// Reply to message 143, adding Mask and Val to the echoed Onu, PhyAddr and Reg.
    /// </summary>
    public class GetOnuPhyAddressableMdioResponse :
        GetOnuPhyAddressableMdioResponseBase,
        IMessageResponse,
        IEquatable<GetOnuPhyAddressableMdioResponse>
    {
        public GetOnuPhyAddressableMdioResponse() : base() { }

        /// <summary>
        /// Matches the request's ID 143 so the pair is recognised as one message.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 143; } }

        public bool Equals(GetOnuPhyAddressableMdioResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override Int32 GetByteLength()
        {
            Int32 result = base.GetByteLength();
            return result;
        }

        /// <summary>
        /// Copies all five fields; Onu goes through MacAddress.Clone, and the others are assigned
        /// directly.
        /// </summary>
        public GetOnuPhyAddressableMdioResponse Clone()
        {
            GetOnuPhyAddressableMdioResponse result = new GetOnuPhyAddressableMdioResponse();
            result.Onu = Onu.Clone();
            result.PhyAddr = PhyAddr;
            result.Reg = Reg;
            result.Mask = Mask;
            result.Val = Val;
            return result;
        }

        object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// Carries Mask and Val as well as the ID fields, so the values read can be placed
        /// unchanged into a message-144 set request.
        /// </summary>
        public SetOnuPhyAddressableMdioRequest ToSetRequest()
        {
            SetOnuPhyAddressableMdioRequest result = new SetOnuPhyAddressableMdioRequest();
            result.Onu = Onu.Clone();
            result.PhyAddr = PhyAddr;
            result.Reg = Reg;
            result.Mask = Mask;
            result.Val = Val;
            return result;
        }
    }

    /// <summary>
    /// Registers the request/response types under ID 143, along with display names and the
    /// OnuLowLevel category.
    /// </summary>
    class GetOnuPhyAddressableMdioDescriptor : MessageDescriptor
    {
        public GetOnuPhyAddressableMdioDescriptor()
            : base(typeof(GetOnuPhyAddressableMdioRequest), typeof(GetOnuPhyAddressableMdioResponse), 143, "GetOnuPhyAddressableMdio", "Get ONU PHY Addressable MDIO", "ONU MDIO PHY addressable register read/write", Categories.OnuLowLevel) { }

        /// <summary>
        /// Builds a new one-element array on every get, holding the request-to-set-response
        /// converter.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                IMessageConverter[] requestConverters = new IMessageConverter[1];
                // Converts to message 144 using the static ToSetResponse adapter below.
                requestConverters[0] = new MessageConverter<GetOnuPhyAddressableMdioRequest, SetOnuPhyAddressableMdioResponse>("Set ONU PHY Addressable MDIO Response", 144, ToSetResponse);
                return requestConverters;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                IMessageConverter[] responseConverters = new IMessageConverter[1];
                // Converts a response into a message-144 set request through the static
                // ToSetRequest adapter.
                responseConverters[0] = new MessageConverter<GetOnuPhyAddressableMdioResponse, SetOnuPhyAddressableMdioRequest>("Set ONU PHY Addressable MDIO Request", 144, ToSetRequest);
                return responseConverters;
            }
        }

        /// <summary>
        /// The static adapters give MessageConverter a delegate that forwards to the instance
        /// methods of the same names.
        /// </summary>
        private static SetOnuPhyAddressableMdioResponse ToSetResponse(GetOnuPhyAddressableMdioRequest source) { return source.ToSetResponse(); }

        private static SetOnuPhyAddressableMdioRequest ToSetRequest(GetOnuPhyAddressableMdioResponse source) { return source.ToSetRequest(); }



        /// <summary>
        /// Lists the three ID fields first, then Mask and Val, creating new descriptor instances on
        /// each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[5];
            fields[0] = new GetOnuPhyAddressableMdio_IDField_OnuFieldDescriptor();
            fields[1] = new GetOnuPhyAddressableMdio_IDField_PhyAddrFieldDescriptor();
            fields[2] = new GetOnuPhyAddressableMdio_IDField_RegFieldDescriptor();
            fields[3] = new GetOnuPhyAddressableMdio_Response_MaskFieldDescriptor();
            fields[4] = new GetOnuPhyAddressableMdio_Response_ValFieldDescriptor();
            return fields;
        }

        /// <summary>
        /// The ID fields are the same three that make up the request, so GetIDFields and
        /// GetRequestFields return identical lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[3];
            fields[0] = new GetOnuPhyAddressableMdio_IDField_OnuFieldDescriptor();
            fields[1] = new GetOnuPhyAddressableMdio_IDField_PhyAddrFieldDescriptor();
            fields[2] = new GetOnuPhyAddressableMdio_IDField_RegFieldDescriptor();
            return fields;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[3];
            fields[0] = new GetOnuPhyAddressableMdio_IDField_OnuFieldDescriptor();
            fields[1] = new GetOnuPhyAddressableMdio_IDField_PhyAddrFieldDescriptor();
            fields[2] = new GetOnuPhyAddressableMdio_IDField_RegFieldDescriptor();
            return fields;
        }

        /// <summary>
        /// The response carries every field, so this list matches GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[5];
            fields[0] = new GetOnuPhyAddressableMdio_IDField_OnuFieldDescriptor();
            fields[1] = new GetOnuPhyAddressableMdio_IDField_PhyAddrFieldDescriptor();
            fields[2] = new GetOnuPhyAddressableMdio_IDField_RegFieldDescriptor();
            fields[3] = new GetOnuPhyAddressableMdio_Response_MaskFieldDescriptor();
            fields[4] = new GetOnuPhyAddressableMdio_Response_ValFieldDescriptor();
            return fields;
        }
    }

    /// <summary>
    /// One descriptor reads and writes Onu on both the request and response base types, so tools
    /// can treat the field as shared.
    /// </summary>
    class GetOnuPhyAddressableMdio_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuPhyAddressableMdioRequestBase, GetOnuPhyAddressableMdioResponseBase>
    {
        public GetOnuPhyAddressableMdio_IDField_OnuFieldDescriptor()
            : base("Onu", "ONU", "ONU") { }

        public override MacAddress GetValue(GetOnuPhyAddressableMdioRequestBase parent) { return parent.Onu; }

        public override void SetValue(GetOnuPhyAddressableMdioRequestBase parent, MacAddress value) { parent.Onu = value; }

        public override MacAddress GetValue(GetOnuPhyAddressableMdioResponseBase parent) { return parent.Onu; }

        public override void SetValue(GetOnuPhyAddressableMdioResponseBase parent, MacAddress value) { parent.Onu = value; }
    }
    /// <summary>
    /// Shares PhyAddr across request and response in the same way as the Onu descriptor.
    /// </summary>
    class GetOnuPhyAddressableMdio_IDField_PhyAddrFieldDescriptor : FieldDescriptor<Byte, GetOnuPhyAddressableMdioRequestBase, GetOnuPhyAddressableMdioResponseBase>
    {
        public GetOnuPhyAddressableMdio_IDField_PhyAddrFieldDescriptor()
            : base("PhyAddr", "Phy Addr", "Phy Addr") { }

        public override Byte GetValue(GetOnuPhyAddressableMdioRequestBase parent) { return parent.PhyAddr; }

        public override void SetValue(GetOnuPhyAddressableMdioRequestBase parent, Byte value) { parent.PhyAddr = value; }

        public override Byte GetValue(GetOnuPhyAddressableMdioResponseBase parent) { return parent.PhyAddr; }

        public override void SetValue(GetOnuPhyAddressableMdioResponseBase parent, Byte value) { parent.PhyAddr = value; }
    }
    /// <summary>
    /// Shares Reg across request and response in the same way as the other ID field descriptors.
    /// </summary>
    class GetOnuPhyAddressableMdio_IDField_RegFieldDescriptor : FieldDescriptor<UInt16, GetOnuPhyAddressableMdioRequestBase, GetOnuPhyAddressableMdioResponseBase>
    {
        public GetOnuPhyAddressableMdio_IDField_RegFieldDescriptor()
            : base("Reg", "Reg", "Register number") { }

        public override UInt16 GetValue(GetOnuPhyAddressableMdioRequestBase parent) { return parent.Reg; }

        public override void SetValue(GetOnuPhyAddressableMdioRequestBase parent, UInt16 value) { parent.Reg = value; }

        public override UInt16 GetValue(GetOnuPhyAddressableMdioResponseBase parent) { return parent.Reg; }

        public override void SetValue(GetOnuPhyAddressableMdioResponseBase parent, UInt16 value) { parent.Reg = value; }
    }
}
