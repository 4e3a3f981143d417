/*
 * Describes message 0x1dc to the message framework. It pairs GetFecAbilityRequest with
 * GetFecAbilityResponse, supplies display names and a category, and lists the fields each side
 * carries. Field access goes through three nested descriptors. Their GetValue and SetValue take an
 * untyped parent object, test its runtime type and cast it to read or write the matching property.
 * Target is the only ID field and is shared by request and response, while the two support flags
 * exist only on the response.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetFecAbilityDescriptor : MessageDescriptor
    {
        public override System.Type RequestType
        {
            get { return typeof(GetFecAbilityRequest); }
        }

        public override System.Type ResponseType
        {
            get { return typeof(GetFecAbilityResponse); }
        }

        /// <summary>
        /// Matches the 0x1dc returned by IMessagePart.MessageID on both GetFecAbilityRequest and
        /// GetFecAbilityResponse.
        /// </summary>
        public override ushort MessageID { get { return 0x1dc; } }

        public override string ShortName
        {
            get { return "GetFecAbility"; }
        }

        public override string LongName
        {
            get { return "Get FEC Ability"; }
        }

        public override string Description
        {
            get { return "Get whether or not FEC is supported on a per-ONU or per-link basis"; }
        }

        public override ICategory Category
        {
            get { return Categories.NetworkParams; }
        }

        /// <summary>
        /// Both converter lists are empty, so no conversion to another message type is offered for
        /// the request or the response.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        /// <summary>
        /// Each of these methods builds a new array of new descriptor instances on every call; the
        /// nested descriptor classes declare no fields of their own.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
                new UpstreamFecSupportedResponseFieldDescriptor(),
                new DownstreamFecSupportedResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Target is the sole ID field; GetFecAbilityRequest.SendResult compares it between request
        /// and response after a successful send and throws IDFieldMismatchException when they
        /// differ.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request packs only Target, so the two support flags appear only in GetResponseFields
        /// and GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
                new UpstreamFecSupportedResponseFieldDescriptor(),
                new DownstreamFecSupportedResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Reads and writes Target on either message type, which lets one descriptor serve the
        /// request, response and ID field lists.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName
            {
                get { return "Target"; }
            }

            public override string LongName
            {
                get { return "Target"; }
            }

            public override string Description
            {
                get { return "Target ONU or ONU logical link"; }
            }

            /// <summary>
            /// Tests the request type first, then the response type, and returns from the first
            /// match. A null parent throws ArgumentNullException, and any other type throws
            /// ArgumentException.
            /// </summary>
            public override TaggedLabelBase GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (typeof(GetFecAbilityRequest).IsAssignableFrom(parent.GetType())) { return ((GetFecAbilityRequest)parent).Target; }
                if (typeof(GetFecAbilityResponse).IsAssignableFrom(parent.GetType())) { return ((GetFecAbilityResponse)parent).Target; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A null value is not filtered here; it reaches the message's Target setter, which
            /// throws ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (typeof(GetFecAbilityRequest).IsAssignableFrom(parent.GetType())) { ((GetFecAbilityRequest)parent).Target = value; return; }
                if (typeof(GetFecAbilityResponse).IsAssignableFrom(parent.GetType())) { ((GetFecAbilityResponse)parent).Target = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accepts only GetFecAbilityResponse as parent, since the request has no such property;
        /// passing a GetFecAbilityRequest throws ArgumentException.
        /// </summary>
        private class UpstreamFecSupportedResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get { return "UpstreamFecSupported"; }
            }

            public override string LongName
            {
                get { return "Upstream Fec Supported"; }
            }

            public override string Description
            {
                get { return "Is FEC supported upstream?"; }
            }

            public override bool GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (typeof(GetFecAbilityResponse).IsAssignableFrom(parent.GetType())) { return ((GetFecAbilityResponse)parent).UpstreamFecSupported; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A bool value has no null case, so only the parent is validated before the write.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (typeof(GetFecAbilityResponse).IsAssignableFrom(parent.GetType())) { ((GetFecAbilityResponse)parent).UpstreamFecSupported = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Mirrors the upstream descriptor for DownstreamFecSupported, with the same response-only
        /// rule.
        /// </summary>
        private class DownstreamFecSupportedResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get { return "DownstreamFecSupported"; }
            }

            public override string LongName
            {
                get { return "Downstream Fec Supported"; }
            }

            public override string Description
            {
                get { return "Is FEC supported downstream?"; }
            }

            public override bool GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (typeof(GetFecAbilityResponse).IsAssignableFrom(parent.GetType())) { return ((GetFecAbilityResponse)parent).DownstreamFecSupported; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, bool value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (typeof(GetFecAbilityResponse).IsAssignableFrom(parent.GetType())) { ((GetFecAbilityResponse)parent).DownstreamFecSupported = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

    }
}
