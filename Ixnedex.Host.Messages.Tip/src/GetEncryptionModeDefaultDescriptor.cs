// Auto-generated file do not modify
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;

    /// <summary>
    /// Describes message 392 for the generic message framework: which request and response types
    /// belong to it, how to convert it to its Set counterpart, message 393, and which fields each
    /// side exposes through descriptor objects.
    /// </summary>
    internal sealed class GetEncryptionModeDefaultDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof (GetEncryptionModeDefaultRequest); } }
        public override Type ResponseType { get { return typeof (GetEncryptionModeDefaultResponse); } }

        /// <summary>
        /// Must equal the ID used by the Get request and response types; 393 is reserved for the
        /// Set pair that the converters below produce.
        /// </summary>
        public override ushort MessageID { get { return 392; } }
        public override string ShortName { get { return "GetEncryptionModeDefault"; } }
        public override string LongName { get { return "Get Encryption Mode Default"; } }
        public override string Description { get { return "Manage encryption mode and key exchange timeout defaults"; } }
        public override ICategory Category { get { return Categories.Security; } }

        /// <summary>
        /// A Get request carries only TargetPort, so the only sensible conversion is into the Set
        /// response, which also carries only TargetPort.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The 393 argument is the ID of the produced message and matches the MessageID
                // reported by SetEncryptionModeDefaultResponse; the actual field copy is done by
                // the request's own ToSetResponse.
                return new IMessageConverter[] { new MessageConverter< GetEncryptionModeDefaultRequest, SetEncryptionModeDefaultResponse> ( "To Set Encryption Mode Default Response", 393, ToSetResponse) };
            }
        }

        /// <summary>
        /// Converting a Get response into a Set request lets a value read from the device be
        /// written back, because both types hold TargetPort, Mode and KeyExchangeTimeout.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { new MessageConverter< GetEncryptionModeDefaultResponse, SetEncryptionModeDefaultRequest> ( "To Set Encryption Mode Default Request", 393, ToSetRequest) };
            }
        }

        /// <summary>
        /// Static wrappers give MessageConverter a method group of the exact source-to-target
        /// signature; each one only delegates to the source object's conversion method.
        /// </summary>
        private static SetEncryptionModeDefaultResponse ToSetResponse (GetEncryptionModeDefaultRequest source) { return source.ToSetResponse (); }
        private static SetEncryptionModeDefaultRequest ToSetRequest (GetEncryptionModeDefaultResponse source) { return source.ToSetRequest (); }

        /// <summary>
        /// One descriptor serves all four types of the Get/Set pair, because TargetPort is the one
        /// field every one of them has. Types are tested in a fixed order, and anything else is
        /// rejected with ArgumentException.
        /// </summary>
        private sealed class TargetPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName { get { return "TargetPort"; } }
            public override string LongName { get { return "Target Port"; } }
            public override string Description { get { return "Target OLT EPON port"; } }
            public override PortLabel GetValue(object parent)
            {
                // The null test comes first so that a null parent reports ArgumentNullException
                // instead of falling through every type test to the generic ArgumentException.
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetEncryptionModeDefaultRequest) return ((GetEncryptionModeDefaultRequest)parent).TargetPort;
                if (parent is GetEncryptionModeDefaultResponse) return ((GetEncryptionModeDefaultResponse)parent).TargetPort;
                if (parent is SetEncryptionModeDefaultRequest) return ((SetEncryptionModeDefaultRequest)parent).TargetPort;
                if (parent is SetEncryptionModeDefaultResponse) return ((SetEncryptionModeDefaultResponse)parent).TargetPort;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// On the Set types a null value is rejected by the TargetPort property setter, which
            /// throws ArgumentNullException before anything is stored.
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
        /// Only the Get response and the Set request carry Mode, so only those two are accepted; a
        /// Get request or Set response passed here throws ArgumentException.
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
            /// <summary>
            /// Any EncryptMode value is stored as given; this descriptor does no range check of its
            /// own.
            /// </summary>
            public override void SetValue(object parent, EncryptMode value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetEncryptionModeDefaultResponse) { ((GetEncryptionModeDefaultResponse)parent).Mode = value; return; }
                if (parent is SetEncryptionModeDefaultRequest) { ((SetEncryptionModeDefaultRequest)parent).Mode = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Accepts the same two types as the Mode descriptor. The value is a UInt16, so the timeout
        /// can range from 0 to 65535 and negative values cannot be represented.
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
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetEncryptionModeDefaultResponse) { ((GetEncryptionModeDefaultResponse)parent).KeyExchangeTimeout = value; return; }
                if (parent is SetEncryptionModeDefaultRequest) { ((SetEncryptionModeDefaultRequest)parent).KeyExchangeTimeout = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Each call builds new descriptor instances, so callers may keep or discard them freely;
        /// nothing is cached or shared between calls.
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
        /// TargetPort is the identifying field: it must match between a request and its response,
        /// and the Set request's SendResult enforces exactly this check.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] 
            { 
                new TargetPortIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// The Get request is only a query for one port, so it exposes TargetPort alone. The Set
        /// descriptor reverses the request and response field lists.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] 
            { 
                new TargetPortIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// The response returns the port it answers for together with the current Mode and
        /// KeyExchangeTimeout, the same three fields as GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] 
            { 
                new TargetPortIDFieldDescriptor(),
                new ModeResponseFieldDescriptor(),
                new KeyExchangeTimeoutResponseFieldDescriptor(),
            };
        }
    }
}
