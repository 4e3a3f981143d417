/*
 * Describes message 206, which sets an ONU switch port's VLAN configuration, to the message
 * framework: its request and response types, names, category and the fields each direction holds.
 * Each nested field descriptor reads or writes one property on a message passed as Object. It
 * picks the concrete message type by testing the runtime type in turn, and throws
 * ArgumentException for anything else. OnuPort is accepted on all four Get and Set port VLAN
 * message types; the other fields only on GetOnuPortVlanResponse and SetOnuPortVlanRequest. The
 * converters tie this message to message 205, turning a Set request into a Get response and a Set
 * response into a Get request.
 */
using System;
using System.Collections.Generic;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class SetOnuPortVlanDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The field lists below must match these types: every field returned for a direction has
        /// to accept instances of that direction's type.
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(SetOnuPortVlanRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetOnuPortVlanResponse); }
        }

        /// <summary>
        /// 206 is this message's ID; both converters below target 205, the Get ONU Port VLAN
        /// counterpart.
        /// </summary>
        public override UInt16 MessageID
        {
            get { return 206; }
        }

        public override String ShortName
        {
            get { return "SetOnuPortVlan"; }
        }

        public override String LongName
        {
            get { return "Set ONU Port VLAN"; }
        }

        public override String Description
        {
            get { return "ONU (switch) port VLAN"; }
        }

        public override ICategory Category
        {
            get { return Ixnedex.Host.Messages.Tip.Categories.SwitchProvisioning; }
        }

        /// <summary>
        /// Offers one conversion, from a Set request to a Get response. The copying itself is done
        /// by SetOnuPortVlanRequest.ToGetResponse through the private static wrapper below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuPortVlanRequest, GetOnuPortVlanResponse>(
                        "To Get ONU Port VLAN Response",
                        205,
                        ToGetResponse)
                };
            }
        }

        /// <summary>
        /// The reverse direction for replies: a Set response becomes a Get request, delegated to
        /// SetOnuPortVlanResponse.ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<SetOnuPortVlanResponse, GetOnuPortVlanRequest>(
                        "To Get ONU Port VLAN Request",
                        205,
                        ToGetRequest)
                };
            }
        }

        /// <summary>
        /// These wrappers give the converters a method with the exact source and target types. They
        /// add no checks, so a null source throws NullReferenceException at the call.
        /// </summary>
        private static GetOnuPortVlanResponse ToGetResponse(SetOnuPortVlanRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetOnuPortVlanRequest ToGetRequest(SetOnuPortVlanResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Every field the message has in either direction; GetRequestFields returns the same seven
        /// descriptors in the same order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuPortIDFieldDescriptor(),
                new OptsResponseFieldDescriptor(),
                new IngressPolicyResponseFieldDescriptor(),
                new EgressPolicyResponseFieldDescriptor(),
                new PortDefaultVlanResponseFieldDescriptor(),
                new VlansCountResponseFieldDescriptor(),
                new VlansResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// OnuPort alone identifies the target, so it is the only ID field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuPortIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuPortIDFieldDescriptor(),
                new OptsResponseFieldDescriptor(),
                new IngressPolicyResponseFieldDescriptor(),
                new EgressPolicyResponseFieldDescriptor(),
                new PortDefaultVlanResponseFieldDescriptor(),
                new VlansCountResponseFieldDescriptor(),
                new VlansResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// The Set response carries only the port, and OnuPort is the only descriptor whose
        /// dispatch accepts a SetOnuPortVlanResponse. Listing any other field here would make its
        /// GetValue throw ArgumentException on the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuPortIDFieldDescriptor()
            };
        }

        #region Field Descriptors

        /// <summary>
        /// Handles all four port VLAN message types (Get and Set, request and response), because
        /// each of them carries the port label.
        /// </summary>
        private class OnuPortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override String ShortName
            {
                get { return "OnuPort"; }
            }

            public override String LongName
            {
                get { return "ONU Port"; }
            }

            public override String Description
            {
                get { return "Target ONU port"; }
            }

            /// <summary>
            /// Tests the parent's runtime type against each message type in turn and returns the
            /// first match's OnuPort. A null parent throws ArgumentNullException before any test;
            /// an unlisted type throws ArgumentException.
            /// </summary>
            public override PortLabel GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanRequest)parent;
                    return message.OnuPort;
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanResponse)parent;
                    return message.OnuPort;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanRequest)parent;
                    return message.OnuPort;
                }
                else if (parent != null && typeof(SetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanResponse)parent;
                    return message.OnuPort;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Same dispatch and errors as GetValue, but assigns the port. The value goes straight
            /// to the matched message's OnuPort setter, which decides what a null value does.
            /// </summary>
            public override void SetValue(Object parent, PortLabel value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanRequest)parent;
                    message.OnuPort = value;
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanResponse)parent;
                    message.OnuPort = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanRequest)parent;
                    message.OnuPort = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanResponse)parent;
                    message.OnuPort = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Like each descriptor after it, this one accepts only GetOnuPortVlanResponse and
        /// SetOnuPortVlanRequest, the two messages that carry the full VLAN configuration. A Get
        /// request or Set response throws ArgumentException.
        /// </summary>
        private class OptsResponseFieldDescriptor : FieldDescriptor<OnuPortVlanOptions>
        {
            public override String ShortName
            {
                get { return "Opts"; }
            }

            public override String LongName
            {
                get { return "Opts"; }
            }

            public override String Description
            {
                get { return "VLAN options bitmap"; }
            }

            /// <summary>
            /// The Get response is tested before the Set request; a null parent throws
            /// ArgumentNullException first.
            /// </summary>
            public override OnuPortVlanOptions GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanResponse)parent;
                    return message.Opts;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanRequest)parent;
                    return message.Opts;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Writes the options bitmap on whichever of the two message types matches, with the
            /// same errors as GetValue.
            /// </summary>
            public override void SetValue(Object parent, OnuPortVlanOptions value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanResponse)parent;
                    message.Opts = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanRequest)parent;
                    message.Opts = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Follows the same two-type dispatch as Opts, on the IngressPolicy property.
        /// </summary>
        private class IngressPolicyResponseFieldDescriptor : FieldDescriptor<OnuPortVlanPolicy>
        {
            public override String ShortName
            {
                get { return "IngressPolicy"; }
            }

            public override String LongName
            {
                get { return "Ingress Policy"; }
            }

            public override String Description
            {
                get { return "Ingress forwarding policy"; }
            }

            /// <summary>
            /// Reads IngressPolicy from the matched message; a null parent or an unlisted type
            /// throws before any property is touched.
            /// </summary>
            public override OnuPortVlanPolicy GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanResponse)parent;
                    return message.IngressPolicy;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanRequest)parent;
                    return message.IngressPolicy;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Both branches assign the same property, so the two message types behave alike for
            /// this field.
            /// </summary>
            public override void SetValue(Object parent, OnuPortVlanPolicy value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanResponse)parent;
                    message.IngressPolicy = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanRequest)parent;
                    message.IngressPolicy = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Mirrors the ingress descriptor branch for branch, reading and writing EgressPolicy
        /// instead.
        /// </summary>
        private class EgressPolicyResponseFieldDescriptor : FieldDescriptor<OnuPortVlanPolicy>
        {
            public override String ShortName
            {
                get { return "EgressPolicy"; }
            }

            public override String LongName
            {
                get { return "Egress Policy"; }
            }

            public override String Description
            {
                get { return "Egress forwarding policy"; }
            }

            /// <summary>
            /// Same dispatch order as the ingress getter: Get response first, then Set request.
            /// </summary>
            public override OnuPortVlanPolicy GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanResponse)parent;
                    return message.EgressPolicy;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanRequest)parent;
                    return message.EgressPolicy;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Assigns EgressPolicy on the matched message, with the same errors as the getter.
            /// </summary>
            public override void SetValue(Object parent, OnuPortVlanPolicy value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanResponse)parent;
                    message.EgressPolicy = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanRequest)parent;
                    message.EgressPolicy = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Exposes the port's default VLAN tag with the same two-type dispatch.
        /// </summary>
        private class PortDefaultVlanResponseFieldDescriptor : FieldDescriptor<VlanTag>
        {
            public override String ShortName
            {
                get { return "PortDefaultVlan"; }
            }

            public override String LongName
            {
                get { return "Port Default Vlan"; }
            }

            public override String Description
            {
                get { return "Port default VLAN tag"; }
            }

            /// <summary>
            /// Returns the matched message's PortDefaultVlan; other types throw ArgumentException.
            /// </summary>
            public override VlanTag GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanResponse)parent;
                    return message.PortDefaultVlan;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanRequest)parent;
                    return message.PortDefaultVlan;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// The tag is handed to the message's PortDefaultVlan setter as given; this method does
            /// no check on its contents.
            /// </summary>
            public override void SetValue(Object parent, VlanTag value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanResponse)parent;
                    message.PortDefaultVlan = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanRequest)parent;
                    message.PortDefaultVlan = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// A read-only view of the entry count: CanSetValue is false and SetValue is not
        /// overridden. The count is tied to Vlans, as GetListInfo below shows by naming this
        /// descriptor as the list's count field.
        /// </summary>
        private class VlansCountResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get { return "VlansCount"; }
            }

            public override String LongName
            {
                get { return "Vlans Count"; }
            }

            public override String Description
            {
                get { return "Number of elements in Vlans"; }
            }

            public override Boolean CanSetValue
            {
                get { return false; }
            }

            /// <summary>
            /// Returns the matched message's VlansCount as UInt16. A wrong parent type throws
            /// ArgumentException, as in the writable descriptors.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanResponse)parent;
                    return message.VlansCount;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanRequest)parent;
                    return message.VlansCount;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Gives access to the whole VLAN membership table as one BoundedList, on the same two
        /// message types.
        /// </summary>
        private class VlansResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuPortVlanSingle>>
        {
            public override String ShortName
            {
                get { return "Vlans"; }
            }

            public override String LongName
            {
                get { return "Vlans"; }
            }

            public override String Description
            {
                get { return "Table of VLAN domain membership"; }
            }

            /// <summary>
            /// Describes the list to the framework, passing VlansCount as the list's count field.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                // Only the count slot is filled; the other three arguments are null. A fresh count
                // descriptor is built on each call, which works because the descriptors hold no
                // fields.
                return new ListFieldInfo<OnuPortVlanSingle>(
                    null,
                    null,
                    new VlansCountResponseFieldDescriptor(),
                    null);
            }

            /// <summary>
            /// Returns whatever the matched message's Vlans property gives, with the same null and
            /// type errors as the other descriptors.
            /// </summary>
            public override BoundedList<OnuPortVlanSingle> GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanResponse)parent;
                    return message.Vlans;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanRequest)parent;
                    return message.Vlans;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Replacing the list is the only way to change the count through these descriptors,
            /// since VlansCount cannot be set; the matched message's Vlans setter receives the
            /// value unchanged.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<OnuPortVlanSingle> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuPortVlanResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuPortVlanResponse)parent;
                    message.Vlans = value;
                }
                else if (parent != null && typeof(SetOnuPortVlanRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (SetOnuPortVlanRequest)parent;
                    message.Vlans = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        #endregion
    }
}
