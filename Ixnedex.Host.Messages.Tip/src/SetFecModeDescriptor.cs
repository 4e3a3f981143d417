/*
 * Describes message 0x1db to the message framework, pairing SetFecModeRequest with
 * SetFecModeResponse and listing their fields. The request carries the target plus the upstream
 * and downstream enabled flags, while the response carries only the target. Two converters link
 * this message to the get FEC mode messages: a set request becomes a GetFecModeResponse, and a set
 * response becomes a GetFecModeRequest, each through a method on the source message. The nested
 * field descriptors accept both set and get message types as parents, so one descriptor can read a
 * field on either side of a conversion.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetFecModeDescriptor : MessageDescriptor
    {
        public override System.Type RequestType
        {
            get { return typeof(SetFecModeRequest); }
        }

        public override System.Type ResponseType
        {
            get { return typeof(SetFecModeResponse); }
        }

        /// <summary>
        /// 0x1db identifies this set message; the converters below pass 0x1da instead.
        /// </summary>
        public override ushort MessageID { get { return 0x1db; } }

        public override string ShortName
        {
            get { return "SetFecMode"; }
        }

        public override string LongName
        {
            get { return "Set FEC Mode"; }
        }

        public override string Description
        {
            get { return "Control FEC on a per-ONU or per-link basis"; }
        }

        public override ICategory Category
        {
            get { return Categories.NetworkParams; }
        }

        /// <summary>
        /// Wraps ToGetResponse with a display label and passes 0x1da, not this descriptor's 0x1db,
        /// alongside the GetFecModeResponse result type.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetFecModeRequest, GetFecModeResponse>("To Get FEC Mode Response", 0x1da, ToGetResponse),
                };
            }
        }

        /// <summary>
        /// Runs the opposite direction: a SetFecModeResponse becomes a GetFecModeRequest, again
        /// under 0x1da.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetFecModeResponse, GetFecModeRequest>("To Get FEC Mode Request", 0x1da, ToGetRequest),
                };
            }
        }

        /// <summary>
        /// Thin static wrappers passed as delegates to the converters above; the mapping itself is
        /// done by the message classes' own ToGetResponse and ToGetRequest methods.
        /// </summary>
        private static GetFecModeResponse ToGetResponse(SetFecModeRequest source)
        {
            return source.ToGetResponse();
        }
        private static GetFecModeRequest ToGetRequest(SetFecModeResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Each call returns fresh arrays and descriptor instances; the nested descriptor classes
        /// declare no fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
                new UpstreamFecEnabledResponseFieldDescriptor(),
                new DownstreamFecEnabledResponseFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The enabled flags count as request fields here because their descriptors accept
        /// SetFecModeRequest as a parent.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
                new UpstreamFecEnabledResponseFieldDescriptor(),
                new DownstreamFecEnabledResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Only Target is listed for the response, and the flag descriptors reject a
        /// SetFecModeResponse parent with ArgumentException.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Covers all four FEC mode messages (get and set, request and response), so the same
        /// descriptor can read the ID from a conversion source and write it to the converted
        /// result.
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
            /// Type tests run in the order GetFecModeRequest, GetFecModeResponse,
            /// SetFecModeRequest, SetFecModeResponse, and the first match returns. For example, a
            /// SetFecModeResponse fails the first three tests and is read by the fourth. A null
            /// parent throws ArgumentNullException, and any other type throws ArgumentException.
            /// </summary>
            public override TaggedLabelBase GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (typeof(GetFecModeRequest).IsAssignableFrom(parent.GetType())) { return ((GetFecModeRequest)parent).Target; }
                if (typeof(GetFecModeResponse).IsAssignableFrom(parent.GetType())) { return ((GetFecModeResponse)parent).Target; }
                if (typeof(SetFecModeRequest).IsAssignableFrom(parent.GetType())) { return ((SetFecModeRequest)parent).Target; }
                if (typeof(SetFecModeResponse).IsAssignableFrom(parent.GetType())) { return ((SetFecModeResponse)parent).Target; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Checks types in the same order as GetValue; the value is handed to the message's
            /// Target setter without a null check here.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (typeof(GetFecModeRequest).IsAssignableFrom(parent.GetType())) { ((GetFecModeRequest)parent).Target = value; return; }
                if (typeof(GetFecModeResponse).IsAssignableFrom(parent.GetType())) { ((GetFecModeResponse)parent).Target = value; return; }
                if (typeof(SetFecModeRequest).IsAssignableFrom(parent.GetType())) { ((SetFecModeRequest)parent).Target = value; return; }
                if (typeof(SetFecModeResponse).IsAssignableFrom(parent.GetType())) { ((SetFecModeResponse)parent).Target = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Handles UpstreamFecEnabled on the two types that have it, GetFecModeResponse and
        /// SetFecModeRequest; GetFecModeRequest and SetFecModeResponse are rejected with
        /// ArgumentException.
        /// </summary>
        private class UpstreamFecEnabledResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get { return "UpstreamFecEnabled"; }
            }

            public override string LongName
            {
                get { return "Upstream Fec Enabled"; }
            }

            public override string Description
            {
                get { return "Is FEC enabled upstream?"; }
            }

            /// <summary>
            /// Because it accepts both the set request and the get response, one descriptor can
            /// read the flag on either end of the ToGetResponse conversion.
            /// </summary>
            public override bool GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (typeof(GetFecModeResponse).IsAssignableFrom(parent.GetType())) { return ((GetFecModeResponse)parent).UpstreamFecEnabled; }
                if (typeof(SetFecModeRequest).IsAssignableFrom(parent.GetType())) { return ((SetFecModeRequest)parent).UpstreamFecEnabled; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, bool value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (typeof(GetFecModeResponse).IsAssignableFrom(parent.GetType())) { ((GetFecModeResponse)parent).UpstreamFecEnabled = value; return; }
                if (typeof(SetFecModeRequest).IsAssignableFrom(parent.GetType())) { ((SetFecModeRequest)parent).UpstreamFecEnabled = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Same pattern as the upstream descriptor, applied to DownstreamFecEnabled with the same
        /// two accepted parent types.
        /// </summary>
        private class DownstreamFecEnabledResponseFieldDescriptor : FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get { return "DownstreamFecEnabled"; }
            }

            public override string LongName
            {
                get { return "Downstream Fec Enabled"; }
            }

            public override string Description
            {
                get { return "Is FEC enabled downstream?"; }
            }

            public override bool GetValue(object parent)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (typeof(GetFecModeResponse).IsAssignableFrom(parent.GetType())) { return ((GetFecModeResponse)parent).DownstreamFecEnabled; }
                if (typeof(SetFecModeRequest).IsAssignableFrom(parent.GetType())) { return ((SetFecModeRequest)parent).DownstreamFecEnabled; }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A bool value has no null case, so only the parent is validated before the write.
            /// </summary>
            public override void SetValue(object parent, bool value)
            {
                if (parent == null) { throw new ArgumentNullException("parent"); }
                if (typeof(GetFecModeResponse).IsAssignableFrom(parent.GetType())) { ((GetFecModeResponse)parent).DownstreamFecEnabled = value; return; }
                if (typeof(SetFecModeRequest).IsAssignableFrom(parent.GetType())) { ((SetFecModeRequest)parent).DownstreamFecEnabled = value; return; }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

    }
}
