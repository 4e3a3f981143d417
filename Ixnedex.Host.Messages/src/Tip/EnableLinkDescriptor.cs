/*
 * Describes the EnableLink message to the message framework. It ties EnableLinkRequest and
 * EnableLinkResponse to ID 385 and the LinkState category, and lists their fields through field
 * descriptors. Target is the message's ID field and appears in both the request and the response.
 * Options is carried only by the request and is marked optional, with its presence read and
 * written through the request's HasOptions. No request or response converters are supplied.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip.Persistent;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal class EnableLinkDescriptor : MessageDescriptor
    {
        public EnableLinkDescriptor()
            : base(
                    typeof(EnableLinkRequest),
                    typeof(EnableLinkResponse),
                    (ushort)385, //ID
                    "EnableLink", //Name
                    "Enable Link", //DisplayName
                    "Enable Link", //Description
                    Categories.LinkState ) //Category
        {
        }
        /// <summary>
        /// Both converter lists are empty arrays, so callers enumerating them get no items rather
        /// than null.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        { get { return new IMessageConverter[] {  }; } }
        public override IEnumerable<IMessageConverter> ResponseConverters
        { get { return new IMessageConverter[] {  }; } }

        /// <summary>
        /// Each call builds new descriptor instances; the request list and the full list hold the
        /// same two fields in the same order, Target then Options.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new EnableLink_IDField_TargetFieldDescriptor(),
                new EnableLink_Request_OptionsFieldDescriptor(),
                };
        }

        /// <summary>
        /// Target is the single ID field returned here, and it is also the only field in the
        /// response list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new EnableLink_IDField_TargetFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new EnableLink_IDField_TargetFieldDescriptor(),
                new EnableLink_Request_OptionsFieldDescriptor(),
                };
        }
        /// <summary>
        /// The response carries only Target, the ID field shared with the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new EnableLink_IDField_TargetFieldDescriptor(),
                };
        }
    }

    /// <summary>
    /// One descriptor reads and writes Target on either message type, since the field exists on
    /// both.
    /// </summary>
    internal class EnableLink_IDField_TargetFieldDescriptor :
            FieldDescriptor<MacAddress, EnableLinkRequest, EnableLinkResponse>
    {
        public EnableLink_IDField_TargetFieldDescriptor()
            : base(
                    "Target", //Name
                    "Target", //DisplayName
                    "Logical link to manage" ) //Description
        {
        }


        public override MacAddress GetValue(EnableLinkRequest parent)
        {
            return parent.Target;
        }

        public override void SetValue(EnableLinkRequest parent, MacAddress value)
        {
            parent.Target = value;
        }

        public override MacAddress GetValue(EnableLinkResponse parent)
        {
            return parent.Target;
        }

        public override void SetValue(EnableLinkResponse parent, MacAddress value)
        {
            parent.Target = value;
        }
    }

    /// <summary>
    /// Request-only descriptor for Options; the response has no such field, so only the
    /// EnableLinkRequest overloads exist.
    /// </summary>
    internal class EnableLink_Request_OptionsFieldDescriptor :
            FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.LinkEnableOptions, EnableLinkRequest>
    {
        public EnableLink_Request_OptionsFieldDescriptor()
            : base(
                    "Options", //Name
                    "Options", //DisplayName
                    "Options" ) //Description
        {}


        /// <summary>
        /// Marks the field as optional; its presence is reported and set through GetHasValue and
        /// SetHasValue, which map to the request's HasOptions flag.
        /// </summary>
        public override FieldOptions Options
        {
            get
            {
                return FieldOptions.Optional;
            }
        }


        public override Ixnedex.Host.Messages.Tip.Structures.LinkEnableOptions GetValue(EnableLinkRequest parent)
        {
            return parent.Options;
        }

        public override void SetValue(EnableLinkRequest parent, Ixnedex.Host.Messages.Tip.Structures.LinkEnableOptions value)
        {
            parent.Options = value;
        }

        public override bool GetHasValue(EnableLinkRequest parent)
        {
            return parent.HasOptions;
        }

        public override void SetHasValue(EnableLinkRequest parent, bool hasValue)
        {
            parent.HasOptions = hasValue;
        }
    }
}
