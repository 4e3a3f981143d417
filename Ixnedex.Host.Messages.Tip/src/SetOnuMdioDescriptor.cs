/*
 * Describes the SetOnuMdio message, ID 99, to the message framework: its request and response
 * types, display names, category, fields, and the conversions into the matching Get ONU MDIO
 * messages. The nested field descriptors each read and write one property on any of several
 * message types. They pick the cast by testing the parent's runtime type in a fixed order and
 * throw ArgumentException when no type matches. Port and Reg are reachable on four types, but Mask
 * and Val only on GetOnuMdioResponse and SetOnuMdioRequest.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    //Auto-generated. Do not modify.
    internal sealed class SetOnuMdioDescriptor : MessageDescriptor
    {
        /// <summary>
        /// These tell the framework which classes to create for each direction of message 99.
        /// </summary>
        public override Type RequestType { get { return typeof(SetOnuMdioRequest); } }
        public override Type ResponseType { get { return typeof(SetOnuMdioResponse); } }
        public override ushort MessageID { get { return 99; } }
        public override string ShortName { get { return "SetOnuMdio"; } }
        public override string LongName { get { return "Set ONU MDIO"; } }
        public override string Description { get { return "ONU MDIO register read/write"; } }
        public override ICategory Category { get { return Categories.OnuLowLevel; } }

        /// <summary>
        /// A SetOnuMdioRequest has the same four fields as a GetOnuMdioResponse in the descriptors
        /// below, so it can be turned into one. The request's own ToGetResponse does the work.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{new MessageConverter<SetOnuMdioRequest,GetOnuMdioResponse>("To Get ONU MDIO Response",98,ToGetResponse)}; } }
        /// <summary>
        /// This mirrors the request converter: a SetOnuMdioResponse, which the descriptors give
        /// only Port and Reg, is turned into a GetOnuMdioRequest through its ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[]{new MessageConverter<SetOnuMdioResponse,GetOnuMdioRequest>("To Get ONU MDIO Request",98,ToGetRequest)}; } }
        /// <summary>
        /// Static adapters let the converters take plain delegates while the conversion logic stays
        /// on the message classes.
        /// </summary>
        private static GetOnuMdioResponse ToGetResponse(SetOnuMdioRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuMdioRequest ToGetRequest(SetOnuMdioResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Each of these methods builds new descriptor objects and a new array on every call. The
        /// nested descriptors hold no fields of their own, so separate instances behave alike.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{new PortIDFieldDescriptor(),new RegIDFieldDescriptor(),new MaskResponseFieldDescriptor(),new ValResponseFieldDescriptor()};
        }
        /// <summary>
        /// Port and Reg are the fields that the request and the response share, and they pick out
        /// which register a message refers to.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{new PortIDFieldDescriptor(),new RegIDFieldDescriptor()};
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{new PortIDFieldDescriptor(),new RegIDFieldDescriptor(),new MaskResponseFieldDescriptor(),new ValResponseFieldDescriptor()};
        }
        /// <summary>
        /// The response exposes only the identifying fields, and Mask and Val appear only on the
        /// request side.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{new PortIDFieldDescriptor(),new RegIDFieldDescriptor()};
        }
        /// <summary>
        /// Port accessor for the four MDIO message types: Get and Set, request and response.
        /// </summary>
        private sealed class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName { get { return "Port"; } }
            public override string LongName { get { return "Port"; } }
            public override string Description { get { return "ONU port"; } }
            /// <summary>
            /// Null is rejected first. Otherwise the parent is matched against the four types in
            /// turn, and the first match supplies Port.
            /// </summary>
            public override PortLabel GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // IsAssignableFrom on the runtime type accepts the named type or any type derived
                // from it, which is the same test as an is check.
                if (parent != null && typeof(GetOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuMdioRequest)parent).Port;
                }

                if (parent != null && typeof(GetOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuMdioResponse)parent).Port;
                }

                if (parent != null && typeof(SetOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuMdioRequest)parent).Port;
                }

                if (parent != null && typeof(SetOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuMdioResponse)parent).Port;
                }
                // Reached for any non-null parent outside the four types, such as a
                // ReadOnuI2cDeviceRequest.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Uses the same type dispatch as GetValue. Each branch returns right after assigning,
            /// so no later test runs.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuMdioRequest)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(GetOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuMdioResponse)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(SetOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuMdioRequest)parent).Port = value;
                    return;
                }

                if (parent != null && typeof(SetOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuMdioResponse)parent).Port = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Register number accessor, built like PortIDFieldDescriptor but typed UInt16.
        /// </summary>
        private sealed class RegIDFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "Reg"; } }
            public override string LongName { get { return "Reg"; } }
            public override string Description { get { return "Register number"; } }
            /// <summary>
            /// Example: for a SetOnuMdioResponse the first three type tests fail, and the fourth
            /// returns its Reg.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuMdioRequest)parent).Reg;
                }

                if (parent != null && typeof(GetOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuMdioResponse)parent).Reg;
                }

                if (parent != null && typeof(SetOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuMdioRequest)parent).Reg;
                }

                if (parent != null && typeof(SetOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuMdioResponse)parent).Reg;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// A Reg written through this descriptor lands on whichever of the four types the
            /// parent is. Any other type throws before anything is assigned.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuMdioRequest)parent).Reg = value;
                    return;
                }

                if (parent != null && typeof(GetOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuMdioResponse)parent).Reg = value;
                    return;
                }

                if (parent != null && typeof(SetOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuMdioRequest)parent).Reg = value;
                    return;
                }

                if (parent != null && typeof(SetOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuMdioResponse)parent).Reg = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Only two message types carry a mask, so there are just two branches here.
        /// GetOnuMdioRequest and SetOnuMdioResponse fall through to ArgumentException.
        /// </summary>
        private sealed class MaskResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "Mask"; } }
            public override string LongName { get { return "Mask"; } }
            public override string Description { get { return "Register bit mask"; } }
            /// <summary>
            /// Test order matters only for which cast runs first. Both branches read a property
            /// named Mask.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuMdioResponse)parent).Mask;
                }

                if (parent != null && typeof(SetOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuMdioRequest)parent).Mask;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Example: called with a GetOnuMdioRequest, neither test matches, and the method
            /// throws without changing anything.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuMdioResponse)parent).Mask = value;
                    return;
                }

                if (parent != null && typeof(SetOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuMdioRequest)parent).Mask = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Register value accessor, limited to the same two types as the mask.
        /// </summary>
        private sealed class ValResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName { get { return "Val"; } }
            public override string LongName { get { return "Val"; } }
            public override string Description { get { return "Register value"; } }
            /// <summary>
            /// Returns Val from a GetOnuMdioResponse or a SetOnuMdioRequest. Any other parent type
            /// is rejected.
            /// </summary>
            public override UInt16 GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuMdioResponse)parent).Val;
                }

                if (parent != null && typeof(SetOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((SetOnuMdioRequest)parent).Val;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Writes Val on either of the two types and returns at once. Any other non-null parent
            /// gets ArgumentException, and nothing is changed.
            /// </summary>
            public override void SetValue(object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent != null && typeof(GetOnuMdioResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuMdioResponse)parent).Val = value;
                    return;
                }

                if (parent != null && typeof(SetOnuMdioRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((SetOnuMdioRequest)parent).Val = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
