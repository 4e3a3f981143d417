// Auto-generated file do not modify
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    /// <summary>
    /// Describes message 393, the write side of the encryption-default pair. It mirrors the Get
    /// descriptor, but here the request carries the data and the response carries only the port.
    /// </summary>
    internal sealed class SetEncryptionModeDefaultDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof (SetEncryptionModeDefaultRequest); } }
        public override Type ResponseType { get { return typeof (SetEncryptionModeDefaultResponse); } }

        /// <summary>
        /// Matches the explicit IMessagePart.MessageID of both Set types; 392 below is the Get
        /// pair's ID.
        /// </summary>
        public override ushort MessageID { get { return 393; } }
        public override string ShortName { get { return "SetEncryptionModeDefault"; } }
        public override string LongName { get { return "Set Encryption Mode Default"; } }
        public override string Description { get { return "Manage encryption mode and key exchange timeout defaults"; } }
        public override ICategory Category { get { return Categories.Security; } }

        /// <summary>
        /// A Set request already holds the three values that a Get response would return, so it
        /// converts into a Get response that shows what the write asked for.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // 392 is the ID of the produced Get response; the copy itself is
                // SetEncryptionModeDefaultRequest.ToGetResponse, which clones TargetPort and
                // copies Mode and KeyExchangeTimeout.
                return new IMessageConverter[] { new MessageConverter< SetEncryptionModeDefaultRequest, GetEncryptionModeDefaultResponse> ( "To Get Encryption Mode Default Response", 392, ToGetResponse) };
            }
        }

        /// <summary>
        /// A Set response holds only TargetPort, which is all a Get request needs in order to query
        /// that port again.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter< SetEncryptionModeDefaultResponse, GetEncryptionModeDefaultRequest> ( "To Get Encryption Mode Default Request", 392, ToGetRequest) };
            }
        }

        /// <summary>
        /// Delegating wrappers that give the converters method groups of the exact signature they
        /// expect.
        /// </summary>
        private static GetEncryptionModeDefaultResponse ToGetResponse (SetEncryptionModeDefaultRequest source) { return source.ToGetResponse (); }
        private static GetEncryptionModeDefaultRequest ToGetRequest (SetEncryptionModeDefaultResponse source) { return source.ToGetRequest (); }

        /// <summary>
        /// Duplicates the Get descriptor's nested class of the same name; being private and nested,
        /// the two do not clash. It accepts all four Get/Set types and throws ArgumentException for
        /// any other type.
        /// </summary>
        private sealed class TargetPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName { get { return "TargetPort"; } }
            public override string LongName { get { return "Target Port"; } }
            public override string Description { get { return "Target OLT EPON port"; } }
            public override PortLabel GetValue(object parent)
            {
                // A null parent is rejected before the type tests, so it never reaches the final
                // ArgumentException.
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetEncryptionModeDefaultRequest) return ((GetEncryptionModeDefaultRequest)parent).TargetPort;
                if (parent is GetEncryptionModeDefaultResponse) return ((GetEncryptionModeDefaultResponse)parent).TargetPort;
                if (parent is SetEncryptionModeDefaultRequest) return ((SetEncryptionModeDefaultRequest)parent).TargetPort;
                if (parent is SetEncryptionModeDefaultResponse) return ((SetEncryptionModeDefaultResponse)parent).TargetPort;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Setting through this descriptor on a Set type goes through the property, so a null
            /// PortLabel throws ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetEncryptionModeDefaultRequest) { ((GetEncryptionModeDefaultRequest)parent).TargetPort = value; return; }
                if (parent is GetEncryptionModeDefaultResponse) { ((GetEncryptionModeDefaultResponse)parent).TargetPort = value; return; }
                if (parent is SetEncryptionModeDefaultRequest) { ((SetEncryptionModeDefaultRequest)parent).TargetPort = value; return; }
                if (parent is SetEncryptionModeDefaultResponse) { ((SetEncryptionModeDefaultResponse)parent).TargetPort = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Accepts only the Set request and the Get response, the two types that hold Mode; the Set
        /// response and the Get request throw ArgumentException.
        /// </summary>
        private sealed class ModeResponseFieldDescriptor : FieldDescriptor<EncryptMode>
        {
            public override string ShortName { get { return "Mode"; } }
            public override string LongName { get { return "Mode"; } }
            public override string Description { get { return "Mode to put the link into"; } }
            public override EncryptMode GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetEncryptionModeDefaultResponse) return ((GetEncryptionModeDefaultResponse)parent).Mode;
                if (parent is SetEncryptionModeDefaultRequest) return ((SetEncryptionModeDefaultRequest)parent).Mode;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, EncryptMode value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetEncryptionModeDefaultResponse) { ((GetEncryptionModeDefaultResponse)parent).Mode = value; return; }
                if (parent is SetEncryptionModeDefaultRequest) { ((SetEncryptionModeDefaultRequest)parent).Mode = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// The timeout is a UInt16 in seconds according to its Description, limited to 0 through
        /// 65535, and packed as two bytes on the Set request.
        /// </summary>
        private sealed class KeyExchangeTimeoutResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "KeyExchangeTimeout"; } }
            public override string LongName { get { return "Key Exchange Timeout"; } }
            public override string Description { get { return "Key exchange timeout for mode (seconds)"; } }
            public override UInt16 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetEncryptionModeDefaultResponse) return ((GetEncryptionModeDefaultResponse)parent).KeyExchangeTimeout;
                if (parent is SetEncryptionModeDefaultRequest) return ((SetEncryptionModeDefaultRequest)parent).KeyExchangeTimeout;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Stores the value unchanged; 0 is accepted here the same as any other value, and it
            /// is also the default set by the Set request's constructor.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetEncryptionModeDefaultResponse) { ((GetEncryptionModeDefaultResponse)parent).KeyExchangeTimeout = value; return; }
                if (parent is SetEncryptionModeDefaultRequest) { ((SetEncryptionModeDefaultRequest)parent).KeyExchangeTimeout = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// New descriptor objects are created on every call, so repeated calls never share
        /// instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] 
            { 
                new TargetPortIDFieldDescriptor(),
                new ModeResponseFieldDescriptor(),
                new KeyExchangeTimeoutResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// TargetPort identifies which port a Set applies to, and SendResult compares it between
        /// the request sent and the response received.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] 
            { 
                new TargetPortIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// All three values travel in the request, because this message writes them; this is the
        /// reverse of the Get descriptor, where they appear in the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
            { 
                new TargetPortIDFieldDescriptor(),
                new ModeResponseFieldDescriptor(),
                new KeyExchangeTimeoutResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// The response only echoes the port, so the descriptor lists TargetPort alone, matching
        /// what SetEncryptionModeDefaultResponse packs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
            { 
                new TargetPortIDFieldDescriptor(),
            };
        }
    }
}
