/*
 * Describes the Get Encryption Mode Default message (ID 392) to the message framework. It supplies
 * the request and response classes, the fields on each side, and a conversion from request or
 * response to the matching Set counterpart. The request carries only the TargetPort identifier.
 * The response repeats TargetPort and adds the encryption mode and the key exchange timeout. Each
 * field descriptor class reads and writes one property on the request or response base class so
 * the framework can handle fields generically.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Manage encryption mode and key exchange timeout defaults
    /// </summary>
    [CLSCompliant(false)]
    internal class GetEncryptionModeDefaultDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Binds GetEncryptionModeDefaultRequest and GetEncryptionModeDefaultResponse under ID 392
        /// in the Security category. The internal name "GetEncryptionModeDefault" is the
        /// language-independent key, while the next two strings are for display only.
        /// </summary>
        public GetEncryptionModeDefaultDescriptor()
            : base(
               typeof(GetEncryptionModeDefaultRequest),   // Request type
               typeof(GetEncryptionModeDefaultResponse),  // Response type
               392,                                       // Message ID
               "GetEncryptionModeDefault",                // DataID (internal name, language-independent)
               "Get Encryption Mode Default",             // Name for UI
               "Manage encryption mode and key exchange timeout defaults", // Description
               Categories.Security
               )
        {
        }

        /// <summary>
        /// Only a Set counterpart (tagged 393) is offered, unlike messages that also have a Delete
        /// form. A new array and converter are built on each getter call.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return
                    new IMessageConverter[]
                    {
                        new MessageConverter<GetEncryptionModeDefaultRequest, SetEncryptionModeDefaultResponse>("Set Encryption Mode Default Response", 393,
                            new MessagePartConverter<GetEncryptionModeDefaultRequest, SetEncryptionModeDefaultResponse>(ToSetResponse)),
                    };
            }
        }
        /// <summary>
        /// Turns a read response into a Set request for read-modify-write. ToSetRequest is defined
        /// on the response class.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return
                    new IMessageConverter[]
                    {
                        new MessageConverter<GetEncryptionModeDefaultResponse, SetEncryptionModeDefaultRequest>("Set Encryption Mode Default Request", 393,
                            new MessagePartConverter<GetEncryptionModeDefaultResponse, SetEncryptionModeDefaultRequest>(ToSetRequest)),
                    };
            }
        }
        /// <summary>
        /// Static adapters that fit the instance conversion methods to the MessagePartConverter
        /// delegate. Neither adapter checks for a null source.
        /// </summary>
        private static SetEncryptionModeDefaultResponse ToSetResponse(GetEncryptionModeDefaultRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetEncryptionModeDefaultRequest ToSetRequest(GetEncryptionModeDefaultResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Same set and order as GetResponseFields: TargetPort first, then Mode, then
        /// KeyExchangeTimeout.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetEncryptionModeDefault_IDField_TargetPortFieldDescriptor(),
                    new GetEncryptionModeDefault_Response_ModeFieldDescriptor(),
                    new GetEncryptionModeDefault_Response_KeyExchangeTimeoutFieldDescriptor(),
                };
        }

        /// <summary>
        /// TargetPort is the single identifier field used to pair a reply with its request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetEncryptionModeDefault_IDField_TargetPortFieldDescriptor(),
                };
        }

        /// <summary>
        /// A Get request sends only the port it asks about.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetEncryptionModeDefault_IDField_TargetPortFieldDescriptor(),
                };
        }

        /// <summary>
        /// Both data fields appear only on the response, after the repeated identifier.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                {
                    new GetEncryptionModeDefault_IDField_TargetPortFieldDescriptor(),
                    new GetEncryptionModeDefault_Response_ModeFieldDescriptor(),
                    new GetEncryptionModeDefault_Response_KeyExchangeTimeoutFieldDescriptor(),
                };
        }
    }

    /// <summary>
    /// Get EncryptionModeDefault ID Field TargetPort FieldDescriptor
    /// </summary>
    internal class GetEncryptionModeDefault_IDField_TargetPortFieldDescriptor : FieldDescriptor<PortLabel, GetEncryptionModeDefaultRequestBase, GetEncryptionModeDefaultResponseBase>
    {
        /// <summary>
        /// Implements GetValue/SetValue for both the request base and the response base. This lets
        /// TargetPort be copied between the two through one descriptor.
        /// </summary>
        public GetEncryptionModeDefault_IDField_TargetPortFieldDescriptor()
            : base(/* internalName */ "TargetPort", /* DataName (UI) */ "Target Port", /* Description */ "Target OLT EPON port")
        {
        }

        public override PortLabel GetValue(GetEncryptionModeDefaultRequestBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetEncryptionModeDefaultRequestBase parent, PortLabel value)
        {
            parent.TargetPort = value;
        }

        public override PortLabel GetValue(GetEncryptionModeDefaultResponseBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetEncryptionModeDefaultResponseBase parent, PortLabel value)
        {
            parent.TargetPort = value;
        }
    }

    /// <summary>
    /// Get EncryptionModeDefault Response Mode FieldDescriptor
    /// </summary>
    internal class GetEncryptionModeDefault_Response_ModeFieldDescriptor : FieldDescriptor<EncryptMode, GetEncryptionModeDefaultResponseBase>
    {
        /// <summary>
        /// Response-only field typed as the EncryptMode enum. It has no CanSetValue override, so it
        /// stays writable, unlike a derived count field.
        /// </summary>
        public GetEncryptionModeDefault_Response_ModeFieldDescriptor()
            : base(/* internalName */ "Mode", /* DataName (UI) */ "Mode", /* Description */ "Mode to put the link into")
        {
        }

        public override EncryptMode GetValue(GetEncryptionModeDefaultResponseBase parent)
        {
            return parent.Mode;
        }

        public override void SetValue(GetEncryptionModeDefaultResponseBase parent, EncryptMode value)
        {
            parent.Mode = value;
        }
    }

    /// <summary>
    /// Get EncryptionModeDefault Response KeyExchangeTimeout FieldDescriptor
    /// </summary>
    internal class GetEncryptionModeDefault_Response_KeyExchangeTimeoutFieldDescriptor : FieldDescriptor<UInt16, GetEncryptionModeDefaultResponseBase>
    {
        /// <summary>
        /// Response-only UInt16 timeout, so it holds 0 through 65535. The description gives the
        /// unit as seconds.
        /// </summary>
        public GetEncryptionModeDefault_Response_KeyExchangeTimeoutFieldDescriptor()
            : base(/* internalName */ "KeyExchangeTimeout", /* DataName (UI) */ "Key Exchange Timeout", /* Description */ "Key exchange timeout for mode (seconds)")
        {
        }

        public override UInt16 GetValue(GetEncryptionModeDefaultResponseBase parent)
        {
            return parent.KeyExchangeTimeout;
        }

        public override void SetValue(GetEncryptionModeDefaultResponseBase parent, UInt16 value)
        {
            parent.KeyExchangeTimeout = value;
        }
    }
}
