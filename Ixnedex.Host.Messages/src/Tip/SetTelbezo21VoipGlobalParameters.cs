/*
 * Defines message 609, which sets the VoIP global parameters of the ONU named by TargetOnu, and
 * its descriptor. The request is built on the get-response base and carries every parameter: IP
 * mode, IAD address, mask and gateway, PPPoE mode and credentials, tagging mode, VLANs and
 * priority. The response carries only TargetOnu. Sending follows the TrySend/Send pattern, with
 * SendResult rejecting a successful reply for another ONU. The descriptor registers both types
 * under 609, lists the fields each direction holds, and supplies converters that turn the request
 * and response into the get message 608 types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds every settable parameter through its get-response base; this class adds the message
    /// ID, sending, cloning and conversion to the get response.
    /// </summary>
    public class SetTelbezo21VoipGlobalParametersRequest : GetTelbezo21VoipGlobalParametersResponseBase, IMessageRequest, IEquatable<SetTelbezo21VoipGlobalParametersRequest>
    {
        /// <summary>
        /// Constructs a new SetTelbezo21VoipGlobalParametersRequest instance
        /// </summary>
        public SetTelbezo21VoipGlobalParametersRequest(): base()
        {}

        /// <summary>
        /// PppoeUsername and PppoePassword are filled through SetEntries on the lists the base
        /// already holds, rather than by replacing those lists; the other values go through
        /// property setters.
        /// </summary>
        public SetTelbezo21VoipGlobalParametersRequest(MacAddress targetOnu, Telbezo21VoiceIPMode voiceIPMode, IpAddress iadIPAddr, IpAddress iadNetMask, IpAddress iadDefaultGW, TelbezoPppoeMode pppoeMode, IList<byte> pppoeUsername, IList<byte> pppoePassword, Telbezo21VoiceTaggingMode taggingMode, UInt16 voiceCvlan, UInt16 voiceSvlan, byte voicePri): this()
        {
            TargetOnu = targetOnu;
            VoiceIPMode = voiceIPMode;
            IadIPAddr = iadIPAddr;
            IadNetMask = iadNetMask;
            IadDefaultGW = iadDefaultGW;
            PppoeMode = pppoeMode;
            PppoeUsername.SetEntries(pppoeUsername); 
            PppoePassword.SetEntries(pppoePassword); 
            TaggingMode = taggingMode;
            VoiceCvlan = voiceCvlan;
            VoiceSvlan = voiceSvlan;
            VoicePri = voicePri;
        }

        /// <summary>
        /// Explicit interface implementation; the response class and the descriptor use the same
        /// 609.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 609;
            }
        }

        /// <summary>
        /// Errors stay inside the result for the caller; only an ONU mismatch on a successful reply
        /// throws here, from the SendResult constructor.
        /// </summary>
        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21VoipGlobalParametersResponse()) );
        }

        /// <summary>
        /// Same as TrySend, then any errors recorded in the result are thrown.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// The TimeSpan is passed unchanged to OltCommunication.Send.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21VoipGlobalParametersResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Same as the TimeSpan overload, with the timeout given in milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new SetTelbezo21VoipGlobalParametersResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Represents the result of a SetTelbezo21VoipGlobalParameters command
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            /// <summary>
            /// TargetOnu is the only ID field, so it is the only value checked. If the request
            /// named one ONU MAC and a successful reply names another, IDFieldMismatchException is
            /// thrown; a failed send skips the comparison.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Additional Checks
                if (IsSuccess && (!Request.TargetOnu.Equals(Response.TargetOnu)))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetOnu value was {0}, is now {1}", Request.TargetOnu, Response.TargetOnu));
                }
            }

            public new SetTelbezo21VoipGlobalParametersRequest Request
            {
                get
                {
                    // These casts hold because TrySend always pairs this request type with a
                    // SetTelbezo21VoipGlobalParametersResponse.
                    return (SetTelbezo21VoipGlobalParametersRequest)base.Request;
                }
            }

            public new SetTelbezo21VoipGlobalParametersResponse Response
            {
                get
                {
                    return (SetTelbezo21VoipGlobalParametersResponse)base.Response;
                }
            }
        }

        /// <summary>
        /// A null argument gives false; otherwise the base comparison of all parameters decides.
        /// </summary>
        public bool Equals(SetTelbezo21VoipGlobalParametersRequest other)
        {
            if (other == null) { return false; }
            return base.Equals(other);
        }

        /// <summary>
        /// Adds nothing to the get-response layout; GetByteLength below must stay in step with
        /// this.
        /// </summary>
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
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// Address objects and both PPPoE lists are replaced with clones, so editing the copy's
        /// lists does not change this request; enum-like settings and numbers are assigned
        /// directly.
        /// </summary>
        public SetTelbezo21VoipGlobalParametersRequest Clone()
        {
            var result = new SetTelbezo21VoipGlobalParametersRequest();
            result.TargetOnu = TargetOnu.Clone();
            result.VoiceIPMode = VoiceIPMode;
            result.IadIPAddr = IadIPAddr.Clone();
            result.IadNetMask = IadNetMask.Clone();
            result.IadDefaultGW = IadDefaultGW.Clone();
            result.PppoeMode = PppoeMode;
            result.PppoeUsername = PppoeUsername.Clone();
            result.PppoePassword = PppoePassword.Clone();
            result.TaggingMode = TaggingMode;
            result.VoiceCvlan = VoiceCvlan;
            result.VoiceSvlan = VoiceSvlan;
            result.VoicePri = VoicePri;
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies every parameter, with the same cloning as Clone, into a get response so a set
        /// request can be handled as get-response data.
        /// </summary>
        public GetTelbezo21VoipGlobalParametersResponse ToGetResponse()
        {
            var result = new GetTelbezo21VoipGlobalParametersResponse();
            result.TargetOnu = TargetOnu.Clone();
            result.VoiceIPMode = VoiceIPMode;
            result.IadIPAddr = IadIPAddr.Clone();
            result.IadNetMask = IadNetMask.Clone();
            result.IadDefaultGW = IadDefaultGW.Clone();
            result.PppoeMode = PppoeMode;
            result.PppoeUsername = PppoeUsername.Clone();
            result.PppoePassword = PppoePassword.Clone();
            result.TaggingMode = TaggingMode;
            result.VoiceCvlan = VoiceCvlan;
            result.VoiceSvlan = VoiceSvlan;
            result.VoicePri = VoicePri;
            return result;
        }

    }

    /// <summary>
    /// Carries only TargetOnu, matching GetResponseFields in the descriptor below.
    /// </summary>
    public class SetTelbezo21VoipGlobalParametersResponse : GetTelbezo21VoipGlobalParametersRequestBase, IMessageResponse, IEquatable<SetTelbezo21VoipGlobalParametersResponse>
    {
        /// <summary>
        /// Constructs a new SetTelbezo21VoipGlobalParametersResponse instance
        /// </summary>
        public SetTelbezo21VoipGlobalParametersResponse(): base()
        {}

        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID
        {
            get
            {
                return 609;
            }
        }

        /// <summary>
        /// A null argument gives false; otherwise TargetOnu equality from the base decides.
        /// </summary>
        public bool Equals(SetTelbezo21VoipGlobalParametersResponse other)
        {
            if (other == null) { return false; }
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

        public override int GetByteLength()
        {
            int byteLength = base.GetByteLength();
            return byteLength;
        }

        /// <summary>
        /// TargetOnu is the only field; it is cloned so the copy is independent.
        /// </summary>
        public SetTelbezo21VoipGlobalParametersResponse Clone()
        {
            var result = new SetTelbezo21VoipGlobalParametersResponse();
            result.TargetOnu = TargetOnu.Clone();
            return result;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a get request for the same ONU from a cloned TargetOnu.
        /// </summary>
        public GetTelbezo21VoipGlobalParametersRequest ToGetRequest()
        {
            var result = new GetTelbezo21VoipGlobalParametersRequest();
            result.TargetOnu = TargetOnu.Clone();
            return result;
        }
    }

    /// <summary>
    /// Registers message 609 and lists its fields; it works only through the base
    /// MessageDescriptor, which is given the two types, the ID, a name, two display strings and a
    /// category.
    /// </summary>
    internal class SetTelbezo21VoipGlobalParametersDescriptor : MessageDescriptor
    {
        public SetTelbezo21VoipGlobalParametersDescriptor(): base(
            typeof(SetTelbezo21VoipGlobalParametersRequest),
            typeof(SetTelbezo21VoipGlobalParametersResponse),
            609,
            "SetTelbezo21VoipGlobalParameters",
            "Set TELBEZO2.1 VoIP Global Parameters",
            "Set TELBEZO2.1 VoIP Global Parameters",
            Categories.Telbezo)
        {
        }

        /// <summary>
        /// Yields one converter each time it is enumerated, turning a set request into a get
        /// response labelled with get message ID 608.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            {
                yield return new MessageConverter<SetTelbezo21VoipGlobalParametersRequest, GetTelbezo21VoipGlobalParametersResponse>("Get TELBEZO2.1 VoIP Global Parameters Response", 608, ToGetResponse);
            }
        }

        /// <summary>
        /// Yields one converter turning a set response into a get request for message 608.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            {
                yield return new MessageConverter<SetTelbezo21VoipGlobalParametersResponse, GetTelbezo21VoipGlobalParametersRequest>("Get TELBEZO2.1 VoIP Global Parameters Request", 608, ToGetRequest);
            }
        }

        /// <summary>
        /// Static wrappers let the converters call the instance conversions on the given source
        /// object.
        /// </summary>
        private static GetTelbezo21VoipGlobalParametersResponse ToGetResponse(SetTelbezo21VoipGlobalParametersRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetTelbezo21VoipGlobalParametersRequest ToGetRequest(SetTelbezo21VoipGlobalParametersResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Yields a new descriptor for each of the twelve fields on every enumeration: TargetOnu
        /// first, then the parameters in the same order as the full constructor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            yield return new GetTelbezo21VoipGlobalParameters_IDField_TargetOnuFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoiceIPModeFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_IadIPAddrFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_IadNetMaskFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_IadDefaultGWFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_PppoeModeFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_PppoeUsernameFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_PppoePasswordFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_TaggingModeFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoiceCvlanFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoiceSvlanFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoicePriFieldDescriptor();
        }

        /// <summary>
        /// Only TargetOnu identifies the target; it is also the field SendResult compares between
        /// request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            yield return new GetTelbezo21VoipGlobalParameters_IDField_TargetOnuFieldDescriptor();
        }

        /// <summary>
        /// The request carries all twelve fields, the same list as GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            yield return new GetTelbezo21VoipGlobalParameters_IDField_TargetOnuFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoiceIPModeFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_IadIPAddrFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_IadNetMaskFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_IadDefaultGWFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_PppoeModeFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_PppoeUsernameFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_PppoePasswordFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_TaggingModeFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoiceCvlanFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoiceSvlanFieldDescriptor();
            yield return new GetTelbezo21VoipGlobalParameters_Response_VoicePriFieldDescriptor();
        }

        /// <summary>
        /// The response carries only the ID field, in line with the response class built on the
        /// get-request base.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            yield return new GetTelbezo21VoipGlobalParameters_IDField_TargetOnuFieldDescriptor();
        }
    }
}
