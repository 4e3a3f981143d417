/*
 * Defines message 413, which reads whether WDM mode is on and registers it through a descriptor.
 * The request has no payload and serializes to zero bytes, so every instance is equal to every
 * other. The response carries a single Boolean written as one byte. The descriptor links each half
 * to the matching half of message 414, so a read result can be turned into a set request with the
 * same value.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.IO;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Query half of message 413; it has no fields, so Pack and Unpack do nothing and GetByteLength
    /// returns 0.
    /// </summary>
    public sealed class GetWdmModeRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<GetWdmModeRequest>
    {

        public GetWdmModeRequest()
        {
        }

        UInt16 IMessagePart.MessageID { get { return 413; } }

        /// <summary>
        /// The Send overloads pass a fresh empty response for OltCommunication to fill and differ
        /// only in how a timeout is given; SendResult adds no ID check because the request has
        /// nothing to echo.
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, new GetWdmModeResponse()));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetWdmModeResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetWdmModeResponse(), timeoutMs));
        }

        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            public new GetWdmModeRequest Request { get { return (GetWdmModeRequest)base.Request; } }
            public new GetWdmModeResponse Response { get { return (GetWdmModeResponse)base.Response; } }
        }

        /// <summary>
        /// With no fields to compare, any non-null GetWdmModeRequest counts as equal.
        /// </summary>
        public bool Equals(GetWdmModeRequest other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return true;
        }

        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public Int32 GetByteLength()
        {
            Int32 length = 0;


            return length;
        }

        public GetWdmModeRequest Clone()
        {
            var obj = new GetWdmModeRequest();

            return obj;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Produces an empty message-414 reply, since neither message carries data.
        /// </summary>
        public SetWdmModeResponse ToSetResponse()
        {
            var response = new SetWdmModeResponse();
            return response;
        }
    }

    /// <summary>
    /// Reply half of message 413, holding the OLT's current WDM mode flag.
    /// </summary>
    public sealed class GetWdmModeResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<GetWdmModeResponse>
    {
        private Boolean wdmModeEnabled;

        /// <summary>
        /// A default response reports WDM mode as disabled until Unpack or the setter changes it.
        /// </summary>
        public GetWdmModeResponse()
        {
            wdmModeEnabled = false;
        }

        public Boolean WdmModeEnabled { get { return wdmModeEnabled; } set { wdmModeEnabled = value; } }
        UInt16 IMessagePart.MessageID { get { return 413; } }

        public bool Equals(GetWdmModeResponse other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return WdmModeEnabled.Equals(other.WdmModeEnabled);
        }

        /// <summary>
        /// BinaryWriter.Write(bool) emits one byte, which is why GetByteLength counts exactly 1.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.WdmModeEnabled);
        }

        /// <summary>
        /// BinaryReader.ReadBoolean consumes one byte and treats any nonzero value as true.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            this.WdmModeEnabled = reader.ReadBoolean();
        }

        public Int32 GetByteLength()
        {
            Int32 length = 0;

            length++;

            return length;
        }

        public GetWdmModeResponse Clone()
        {
            var obj = new GetWdmModeResponse();
            obj.WdmModeEnabled = this.WdmModeEnabled;

            return obj;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Copies the read flag into a message-414 request, so the current setting can be written
        /// back unchanged or edited before sending.
        /// </summary>
        public SetWdmModeRequest ToSetRequest()
        {
            var request = new SetWdmModeRequest();
            request.WdmModeEnabled = this.WdmModeEnabled;
            return request;
        }
    }

    /// <summary>
    /// Registers message 413 with the framework and pairs it with message 414 through the two
    /// converters.
    /// </summary>
    sealed class GetWdmModeDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(GetWdmModeRequest); } }

        public override Type ResponseType { get { return typeof(GetWdmModeResponse); } }

        public override UInt16 MessageID { get { return 413; } }

        public override string ShortName { get { return "GetWdmMode"; } }

        public override string LongName { get { return "Get WDM Mode"; } }

        public override string Description { get { return "Changes the OLT WDM Mode setting"; } }

        public override ICategory Category { get { return Categories.OltManagement; } }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetWdmModeRequest, SetWdmModeResponse>("To Set WDM Mode Response", 414, ToSetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] 
                { 
                    new MessageConverter<GetWdmModeResponse, SetWdmModeRequest>("To Set WDM Mode Request", 414, ToSetRequest)
                };
            }
        }

        private static SetWdmModeResponse ToSetResponse(GetWdmModeRequest source) { return source.ToSetResponse(); }

        private static SetWdmModeRequest ToSetRequest(GetWdmModeResponse source) { return source.ToSetRequest(); }

        /// <summary>
        /// The response flag is the only field, so the lists of all fields and response fields hold
        /// the same single descriptor.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() { return new IFieldDescriptor[] { new WdmModeEnabledResponseFieldDescriptor() }; }

        public override IEnumerable<IFieldDescriptor> GetResponseFields() { return new IFieldDescriptor[] { new WdmModeEnabledResponseFieldDescriptor() }; }

        /// <summary>
        /// Accesses the WDM flag on the 413 response and the 414 request, the two classes that
        /// carry it; any other parent throws ArgumentException.
        /// </summary>
        class WdmModeEnabledResponseFieldDescriptor : FieldDescriptor<Boolean>
        {
            public override String ShortName { get { return "WdmModeEnabled"; } }

            public override String LongName { get { return "Wdm Mode Enabled"; } }

            public override String Description { get { return "Whether or not to enable OLT WDM Mode"; } }

            /// <summary>
            /// Checks the parent's type against each supported class in order and casts to read the
            /// property; a null parent throws ArgumentNullException.
            /// </summary>
            public override Boolean GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                else if ((parent != null) && typeof(GetWdmModeResponse).IsAssignableFrom(parent.GetType())) { return ((GetWdmModeResponse)parent).WdmModeEnabled; }
                else if ((parent != null) && typeof(SetWdmModeRequest).IsAssignableFrom(parent.GetType())) { return ((SetWdmModeRequest)parent).WdmModeEnabled; }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(Object parent, Boolean value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof(GetWdmModeResponse).IsAssignableFrom(parent.GetType())) { ((GetWdmModeResponse)parent).WdmModeEnabled = value; return; }
                else if ((parent != null) && typeof(SetWdmModeRequest).IsAssignableFrom(parent.GetType())) { ((SetWdmModeRequest)parent).WdmModeEnabled = value; return; }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
