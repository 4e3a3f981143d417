/*
 * Gives the message framework the metadata for the Set ONU IGMP VLAN provisioning message: its
 * request and response classes, ID, names, category, converters to the Get message, and one
 * accessor object per field. Each field descriptor's GetValue and SetValue test the runtime type
 * of the message object passed in as parent and read or write the matching property, so one
 * descriptor class covers the Set and Get forms alike. The converters only wrap the messages' own
 * ToGetResponse and ToGetRequest methods. None of the nested descriptors hold state, and every
 * field-list call builds new instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes message 212 for display and editing; the field descriptors below also serve the
    /// Get messages (211), so that values can be moved between the Set and Get forms.
    /// </summary>
    internal sealed class SetOnuIgmpVlanProvisioningDescriptor : MessageDescriptor
    {
        #region MessageDescriptor Members

        /// <summary>
        /// The Set request class named here is one of the parent types the field descriptors below
        /// accept, alongside the Get classes.
        /// </summary>
        public override System.Type RequestType
        {
            get { return typeof(SetOnuIgmpVlanProvisioningRequest); }
        }

        /// <summary>
        /// The Set response class; among the field descriptors only the ONU descriptor accepts it
        /// as a parent, which matches GetResponseFields listing only the ONU.
        /// </summary>
        public override System.Type ResponseType
        {
            get { return typeof(SetOnuIgmpVlanProvisioningResponse); }
        }

        public override ushort MessageID
        {
            get { return 212; }
        }

        public override string ShortName
        {
            get { return "SetOnuIgmpVlanProvisioning"; }
        }

        public override string LongName
        {
            get { return "Set ONU IGMP VLAN Provisioning"; }
        }

        public override string Description
        {
            get { return "ONU IGMP VLAN provsioning"; }
        }

        public override ICategory Category
        {
            get { return Categories.Igmp; }
        }

        /// <summary>
        /// Each converter is built from a name string, the target message ID 211, and a part
        /// converter that wraps the static ToGetResponse below, so the field copying itself lives
        /// in the request class.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Lets a Set request be turned into the matching Get response (ID 211), since both
                // carry the same provisioning fields.
                return new IMessageConverter[] {
          new MessageConverter<SetOnuIgmpVlanProvisioningRequest, GetOnuIgmpVlanProvisioningResponse>("To Get ONU IGMP VLAN Provisioning Response", 211
            , new MessagePartConverter<SetOnuIgmpVlanProvisioningRequest, GetOnuIgmpVlanProvisioningResponse>(ToGetResponse)),
        };
            }
        }

        /// <summary>
        /// A static adapter shaped for the MessagePartConverter delegate; it copies nothing itself,
        /// so which fields reach the Get response depends entirely on the request's ToGetResponse.
        /// </summary>
        private static GetOnuIgmpVlanProvisioningResponse ToGetResponse(SetOnuIgmpVlanProvisioningRequest source)
        {
            return source.ToGetResponse();
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The reverse direction: a Set response, which holds only the ONU, becomes a Get
                // request for that same ONU.
                return new IMessageConverter[] {
          new MessageConverter<SetOnuIgmpVlanProvisioningResponse, GetOnuIgmpVlanProvisioningRequest>("To Get ONU IGMP VLAN Provisioning Request", 211
            , new MessagePartConverter<SetOnuIgmpVlanProvisioningResponse, GetOnuIgmpVlanProvisioningRequest>(ToGetRequest)),
        };
            }
        }

        /// <summary>
        /// Same adapter pattern as ToGetResponse; the result depends only on what the response's
        /// ToGetRequest copies across.
        /// </summary>
        private static GetOnuIgmpVlanProvisioningRequest ToGetRequest(SetOnuIgmpVlanProvisioningResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// The descriptor classes carry no fields, so the fresh instances made on each call are
        /// interchangeable with those made by the other list methods.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // The order here is the order the fields are listed in; VlansCount sits before Vlans
            // as a read-only companion to the list.
            return new IFieldDescriptor[] {
          new OnuIDFieldDescriptor(),
          new ActionForUnmanagedResponseFieldDescriptor(),
          new VlansCountResponseFieldDescriptor(),
          new VlansResponseFieldDescriptor(),
        };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The ONU is the only field that identifies the target, so it is the only ID field.
            return new IFieldDescriptor[] {
          new OnuIDFieldDescriptor(),
        };
        }

        /// <summary>
        /// The list is identical to GetAllFields because the Set request carries every field; a new
        /// request field has to be added to both arrays.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
          new OnuIDFieldDescriptor(),
          new ActionForUnmanagedResponseFieldDescriptor(),
          new VlansCountResponseFieldDescriptor(),
          new VlansResponseFieldDescriptor(),
        };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The Set response carries only the ONU, so the action and VLAN fields are
            // request-only here.
            return new IFieldDescriptor[] {
          new OnuIDFieldDescriptor(),
        };
        }

        #endregion

        #region FieldDescriptor<Utilities.MacAddress>

        /// <summary>
        /// The ONU is identified by a MacAddress value, and this descriptor is the one field valid
        /// on all four message types.
        /// </summary>
        private sealed class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            #region IFieldDescriptor Members

            public override string ShortName
            {
                get { return "Onu"; }
            }

            public override string LongName
            {
                get { return "ONU"; }
            }

            public override string Description
            {
                get { return "Target ONU"; }
            }

            /// <summary>
            /// Handles all four Get/Set request and response types, since every one of them carries
            /// the ONU; any other parent type throws.
            /// </summary>
            public override Utilities.MacAddress GetValue(object parent)
            {
                // Checking null first gives callers ArgumentNullException, not the
                // ArgumentException at the end, since an is-test on null is always false.
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // Each branch returns, so the first matching type wins; the final else binds only
                // to the last if, but an unmatched type still falls through every return and
                // reaches the throw.
                if (parent is GetOnuIgmpVlanProvisioningRequest)
                    return ((GetOnuIgmpVlanProvisioningRequest)parent).Onu;
                if (parent is GetOnuIgmpVlanProvisioningResponse)
                    return ((GetOnuIgmpVlanProvisioningResponse)parent).Onu;
                if (parent is SetOnuIgmpVlanProvisioningRequest)
                    return ((SetOnuIgmpVlanProvisioningRequest)parent).Onu;
                if (parent is SetOnuIgmpVlanProvisioningResponse)
                    return ((SetOnuIgmpVlanProvisioningResponse)parent).Onu;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Mirrors GetValue with an else-if chain: exactly one Onu property is assigned, or the
            /// method throws without changing anything.
            /// </summary>
            public override void SetValue(object parent, Utilities.MacAddress value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetOnuIgmpVlanProvisioningRequest)
                    ((GetOnuIgmpVlanProvisioningRequest)parent).Onu = value;
                else if (parent is GetOnuIgmpVlanProvisioningResponse)
                    ((GetOnuIgmpVlanProvisioningResponse)parent).Onu = value;
                else if (parent is SetOnuIgmpVlanProvisioningRequest)
                    ((SetOnuIgmpVlanProvisioningRequest)parent).Onu = value;
                else if (parent is SetOnuIgmpVlanProvisioningResponse)
                    ((SetOnuIgmpVlanProvisioningResponse)parent).Onu = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion
        #region FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OnuIgmpVlanGroupAction>

        /// <summary>
        /// GetValue and SetValue accept the same two parent types, so a value read from a Get
        /// response can be written straight into a Set request and back.
        /// </summary>
        private sealed class ActionForUnmanagedResponseFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.OnuIgmpVlanGroupAction>
        {
            #region IFieldDescriptor Members

            public override string ShortName
            {
                get { return "ActionForUnmanaged"; }
            }

            public override string LongName
            {
                get { return "Action For Unmanaged"; }
            }

            public override string Description
            {
                get { return "Which action do we want to take for unmanaged groups?"; }
            }

            /// <summary>
            /// Only the Get response and the Set request carry this field; reading it from a Set
            /// response or Get request throws.
            /// </summary>
            public override Ixnedex.Host.Messages.Tip.Structures.OnuIgmpVlanGroupAction GetValue(object parent)
            {
                // A null parent throws ArgumentNullException before any type test, as in the ONU
                // descriptor.
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetOnuIgmpVlanProvisioningResponse)
                    return ((GetOnuIgmpVlanProvisioningResponse)parent).ActionForUnmanaged;
                if (parent is SetOnuIgmpVlanProvisioningRequest)
                    return ((SetOnuIgmpVlanProvisioningRequest)parent).ActionForUnmanaged;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Rejects a Set response or Get request with ArgumentException, the same two types
            /// GetValue rejects.
            /// </summary>
            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.OnuIgmpVlanGroupAction value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetOnuIgmpVlanProvisioningResponse)
                    ((GetOnuIgmpVlanProvisioningResponse)parent).ActionForUnmanaged = value;
                else if (parent is SetOnuIgmpVlanProvisioningRequest)
                    ((SetOnuIgmpVlanProvisioningRequest)parent).ActionForUnmanaged = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion
        #region FieldDescriptor<byte>

        /// <summary>
        /// Read-only because the count is taken from the Vlans list; editing the list is the way to
        /// change it.
        /// </summary>
        private sealed class VlansCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            #region IFieldDescriptor Members

            public override string ShortName
            {
                get { return "VlansCount"; }
            }

            public override string LongName
            {
                get { return "Vlans Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Vlans"; }
            }

            /// <summary>
            /// Returning false keeps editors from offering a setter; this class does not override
            /// SetValue.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            /// <summary>
            /// Reads the VlansCount property as the message reports it; as a byte it can only be 0
            /// to 255. Like the action field, it accepts only the Get response and the Set request.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetOnuIgmpVlanProvisioningResponse)
                    return ((GetOnuIgmpVlanProvisioningResponse)parent).VlansCount;
                if (parent is SetOnuIgmpVlanProvisioningRequest)
                    return ((SetOnuIgmpVlanProvisioningRequest)parent).VlansCount;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion
        #region FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Tip.Structures.OnuOneIgmpVlan>>

        /// <summary>
        /// The value is the whole BoundedList of OnuOneIgmpVlan entries, and GetListInfo ties it to
        /// the count descriptor above.
        /// </summary>
        private sealed class VlansResponseFieldDescriptor : FieldDescriptor<BoundedList<Ixnedex.Host.Messages.Tip.Structures.OnuOneIgmpVlan>>
        {
            #region IFieldDescriptor Members

            public override string ShortName
            {
                get { return "Vlans"; }
            }

            public override string LongName
            {
                get { return "Vlans"; }
            }

            public override string Description
            {
                get { return "Per IGMP VLAN information"; }
            }

            /// <summary>
            /// A new count descriptor instance is enough here because the descriptor holds no
            /// state; it finds the count on whatever parent it is given.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                // Points the list at its VlansCount companion; the nulls leave the other
                // list settings to the framework.
                return new ListFieldInfo<Ixnedex.Host.Messages.Tip.Structures.OnuOneIgmpVlan>(null, null
                  , new VlansCountResponseFieldDescriptor(), null);
            }

            /// <summary>
            /// A null parent throws ArgumentNullException; a Set response or Get request throws
            /// ArgumentException, since neither carries a Vlans property here.
            /// </summary>
            public override BoundedList<Ixnedex.Host.Messages.Tip.Structures.OnuOneIgmpVlan> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetOnuIgmpVlanProvisioningResponse)
                    return ((GetOnuIgmpVlanProvisioningResponse)parent).Vlans;
                if (parent is SetOnuIgmpVlanProvisioningRequest)
                    return ((SetOnuIgmpVlanProvisioningRequest)parent).Vlans;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns the given list to the Vlans property as is; anything further, including how
            /// VlansCount follows the list, is up to the message class's property.
            /// </summary>
            public override void SetValue(object parent, BoundedList<Ixnedex.Host.Messages.Tip.Structures.OnuOneIgmpVlan> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // Only the Get response and the Set request are accepted, so lists move between
                // those two forms the same way the action value does.
                if (parent is GetOnuIgmpVlanProvisioningResponse)
                    ((GetOnuIgmpVlanProvisioningResponse)parent).Vlans = value;
                else if (parent is SetOnuIgmpVlanProvisioningRequest)
                    ((SetOnuIgmpVlanProvisioningRequest)parent).Vlans = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion
    }
}
