/*
 * Describes the Set ONU Port Ingress Policing message (ID 0x00CC) to the message framework: its
 * request and response types, names and category, the fields a generic caller can read and write,
 * and converters to the matching Get messages under ID 0x00CB. Each nested field descriptor works
 * on whichever Get or Set request or response it is given. It tests the parent's runtime type in a
 * fixed order and throws ArgumentException for any other object. The request carries the port,
 * rate units and a rate list, while the response carries only the port, which is also the sole ID
 * field.
 */
using System;
using System.Collections.Generic;
using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Every member builds new arrays and descriptor objects on each call, so no instance is shared
    /// between callers.
    /// </summary>
    class SetOnuPortIngressPolicingDescriptor
        : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(SetOnuPortIngressPolicingRequest); } }
        public override Type ResponseType { get { return typeof(SetOnuPortIngressPolicingResponse); } }
        public override UInt16 MessageID { get { return 0x00CC; } }

        public override String ShortName { get { return "SetOnuPortIngressPolicing"; } }
        public override String LongName { get { return "Set ONU Port Ingress Policing"; } }
        public override String Description { get { return "Manage ONU (switch) port ingress policing"; } }
        public override ICategory Category { get { return Categories.SwitchProvisioning; } }
        /// <summary>
        /// A Set request converts into a Get response carrying the same settings. 0x00CB is passed
        /// as the ID of that target message, and the conversion is done by the request's own
        /// ToGetResponse.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetOnuPortIngressPolicingRequest,GetOnuPortIngressPolicingResponse>(
                        "To Get ONU Port Ingress Policing Response",
                        0x00CB,
                        new MessagePartConverter<SetOnuPortIngressPolicingRequest,GetOnuPortIngressPolicingResponse>(ToGetResponse))
                };
            }
        }
        /// <summary>
        /// Static method handed to MessagePartConverter. It only forwards to the message's
        /// ToGetResponse.
        /// </summary>
        static GetOnuPortIngressPolicingResponse ToGetResponse(SetOnuPortIngressPolicingRequest source)
        { return source.ToGetResponse(); }
        /// <summary>
        /// A Set response converts into a Get request through the response's ToGetRequest, again
        /// tagged with 0x00CB.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<SetOnuPortIngressPolicingResponse,GetOnuPortIngressPolicingRequest>(
                        "To Get ONU Port Ingress Policing Request",
                        0x00CB,
                        new MessagePartConverter<SetOnuPortIngressPolicingResponse,GetOnuPortIngressPolicingRequest>(ToGetRequest))
                };
            }
        }
        static GetOnuPortIngressPolicingRequest ToGetRequest(SetOnuPortIngressPolicingResponse source)
        { return source.ToGetRequest(); }

        /// <summary>
        /// GetAllFields and GetRequestFields list the same four descriptors in the same order, so
        /// keep them in step when adding a field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
                new RateUnitsResponseFieldDescriptor(),
                new RatesCountResponseFieldDescriptor(),
                new RatesResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// The port label is the only ID field, matching the one field a Set response carries.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
                new RateUnitsResponseFieldDescriptor(),
                new RatesCountResponseFieldDescriptor(),
                new RatesResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Only the port comes back in the response, so the rate descriptors apply to the request
        /// side of this message.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new OnuPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Handles all four Get and Set ingress-policing types, because each of them exposes
        /// OnuPort.
        /// </summary>
        class OnuPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override String ShortName { get { return "OnuPort"; } }
            public override String LongName { get { return "ONU Port"; } }
            public override String Description { get { return "ONU port to manage"; } }

            /// <summary>
            /// A null parent throws before any type test. Each test uses IsAssignableFrom on the
            /// runtime type, so a derived type also matches, and the first matching test wins.
            /// </summary>
            public override PortLabel GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuPortIngressPolicingRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuPortIngressPolicingRequest)parent).OnuPort;

                if (parent != null && typeof(GetOnuPortIngressPolicingResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuPortIngressPolicingResponse)parent).OnuPort;

                if (parent != null && typeof(SetOnuPortIngressPolicingRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuPortIngressPolicingRequest)parent).OnuPort;

                if (parent != null && typeof(SetOnuPortIngressPolicingResponse).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuPortIngressPolicingResponse)parent).OnuPort;

                // Reached for any parent that is none of the four types, such as a
                // GetOnuPortVlanRequest.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Uses the same dispatch as GetValue. The value goes through each message's OnuPort
            /// setter, so whatever that setter enforces applies here.
            /// </summary>
            public override void SetValue(Object parent, PortLabel value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuPortIngressPolicingRequest).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuPortIngressPolicingRequest)parent).OnuPort = value;
                    return;
                }

                if (parent != null && typeof(GetOnuPortIngressPolicingResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuPortIngressPolicingResponse)parent).OnuPort = value;
                    return;
                }

                if (parent != null && typeof(SetOnuPortIngressPolicingRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuPortIngressPolicingRequest)parent).OnuPort = value;
                    return;
                }

                if (parent != null && typeof(SetOnuPortIngressPolicingResponse).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuPortIngressPolicingResponse)parent).OnuPort = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Only GetOnuPortIngressPolicingResponse and SetOnuPortIngressPolicingRequest carry
        /// RateUnits. A Get request or Set response as parent throws ArgumentException.
        /// </summary>
        class RateUnitsResponseFieldDescriptor : FieldDescriptor<OnuRateUnits>
        {
            public override String ShortName { get { return "RateUnits"; } }
            public override String LongName { get { return "Rate Units"; } }
            public override String Description { get { return "Rate units"; } }

            public override OnuRateUnits GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuPortIngressPolicingResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuPortIngressPolicingResponse)parent).RateUnits;

                if (parent != null && typeof(SetOnuPortIngressPolicingRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuPortIngressPolicingRequest)parent).RateUnits;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(Object parent, OnuRateUnits value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuPortIngressPolicingResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuPortIngressPolicingResponse)parent).RateUnits = value;
                    return;
                }

                if (parent != null && typeof(SetOnuPortIngressPolicingRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuPortIngressPolicingRequest)parent).RateUnits = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only: CanSetValue is false and this class overrides no SetValue. The count is read
        /// from the message's RatesCount property and is never written through this descriptor.
        /// </summary>
        class RatesCountResponseFieldDescriptor : FieldDescriptor<Byte>
        {
            public override String ShortName { get { return "RatesCount"; } }
            public override String LongName { get { return "Rates Count"; } }
            public override String Description { get { return "Number of elements in Rates"; } }

            public override bool CanSetValue { get { return false; } }

            /// <summary>
            /// Accepts the same two parent types as the RateUnits descriptor, and any other type
            /// throws ArgumentException.
            /// </summary>
            public override Byte GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuPortIngressPolicingResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuPortIngressPolicingResponse)parent).RatesCount;

                if (parent != null && typeof(SetOnuPortIngressPolicingRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuPortIngressPolicingRequest)parent).RatesCount;

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        class RatesResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuIngressRateLevel>>
        {
            public override String ShortName { get { return "Rates"; } }
            public override String LongName { get { return "Rates"; } }
            public override String Description { get { return "Rate levels"; } }

            public override IListFieldInfo GetListInfo()
            {
                // The list info gives RatesCount as the list's count field, and its other
                // arguments are null.
                return new ListFieldInfo<OnuIngressRateLevel>(null, null, new RatesCountResponseFieldDescriptor(), null);
            }

            /// <summary>
            /// Dispatches on the same two types as the other rate descriptors, returning the
            /// message's Rates property.
            /// </summary>
            public override BoundedList<OnuIngressRateLevel> GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuPortIngressPolicingResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOnuPortIngressPolicingResponse)parent).Rates;

                if (parent != null && typeof(SetOnuPortIngressPolicingRequest).IsAssignableFrom(parent.GetType()))
                    return ((SetOnuPortIngressPolicingRequest)parent).Rates;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assigns through each message's Rates setter, so whatever that setter enforces on the
            /// new list applies here. Any other parent type throws ArgumentException.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<OnuIngressRateLevel> value)
            {
                if (parent == null) throw new ArgumentNullException("parent");

                if (parent != null && typeof(GetOnuPortIngressPolicingResponse).IsAssignableFrom(parent.GetType())) {
                    ((GetOnuPortIngressPolicingResponse)parent).Rates = value;
                    return;
                }

                if (parent != null && typeof(SetOnuPortIngressPolicingRequest).IsAssignableFrom(parent.GetType())) {
                    ((SetOnuPortIngressPolicingRequest)parent).Rates = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
