/*
 * Describes the get-dynamic-entries message to the message framework, pairing the request and
 * response classes under one message ID. Three nested field descriptors expose the values: DestID
 * on both sides, and on the response only the list of MAC addresses and its element count. The
 * count descriptor is read-only and is linked to the list through GetListInfo. The field lists put
 * DestID alone in the ID and request sets. The response set holds all three fields in the order
 * the response packs them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetDestinationDynamicEntriesDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Accessor for DestID that works on either the request or the response by checking the
        /// parent's runtime type.
        /// </summary>
        private sealed class DestIDIDFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "DestID"; }
            }

            public override string LongName
            {
                get { return "Dest I D"; }
            }

            public override string Description
            {
                get { return "Target destination ID"; }
            }

            /// <summary>
            /// Throws ArgumentNullException for null and ArgumentException for any type other than
            /// these two.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetDestinationDynamicEntriesRequest)
                {
                    GetDestinationDynamicEntriesRequest p = (GetDestinationDynamicEntriesRequest)parent;
                    return p.DestID;
                }
                if (parent is GetDestinationDynamicEntriesResponse)
                {
                    GetDestinationDynamicEntriesResponse p = (GetDestinationDynamicEntriesResponse)parent;
                    return p.DestID;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the property of whichever of the two types matches, and throws the
            /// same exceptions as GetValue.
            /// </summary>
            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetDestinationDynamicEntriesRequest)
                {
                    GetDestinationDynamicEntriesRequest p = (GetDestinationDynamicEntriesRequest)parent;
                    p.DestID = value;
                    return;
                }
                if (parent is GetDestinationDynamicEntriesResponse)
                {
                    GetDestinationDynamicEntriesResponse p = (GetDestinationDynamicEntriesResponse)parent;
                    p.DestID = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the response's element count. The request has no such field, so only the
        /// response type is accepted.
        /// </summary>
        private sealed class MacsCountResponseFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override string ShortName
            {
                get { return "MacsCount"; }
            }

            public override string LongName
            {
                get { return "Macs Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Macs"; }
            }

            /// <summary>
            /// The count is computed from the list and has no setter of its own. To change it,
            /// change Macs instead.
            /// </summary>
            public override bool CanSetValue
            {
                get { return false; }
            }

            /// <summary>
            /// Reads MacsCount, which is the current number of entries in Macs cast to ushort.
            /// Example: a list holding three addresses gives 3.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetDestinationDynamicEntriesResponse)
                {
                    GetDestinationDynamicEntriesResponse p = (GetDestinationDynamicEntriesResponse)parent;
                    return p.MacsCount;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for the response's list of MAC addresses. Like the count, it accepts only the
        /// response type.
        /// </summary>
        private sealed class MacsResponseFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>>
        {

            public override string ShortName
            {
                get { return "Macs"; }
            }

            public override string LongName
            {
                get { return "Macs"; }
            }

            public override string Description
            {
                get { return "Learned MAC addresses"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // Passes the MacsCount field as the count field, and null for the
                // other list arguments.
                return new ListFieldInfo<MacAddress>(null, null, new MacsCountResponseFieldDescriptor(), null);
            }

            public override BoundedList<MacAddress> GetValue(Object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetDestinationDynamicEntriesResponse)
                {
                    GetDestinationDynamicEntriesResponse p = (GetDestinationDynamicEntriesResponse)parent;
                    return p.Macs;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns through the Macs property. That property rejects null, and it rejects any
            /// list whose MinimumEntries or MaximumEntries differ from the current list's, so
            /// ArgumentNullException or ArgumentException can also come from here.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<MacAddress> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is GetDestinationDynamicEntriesResponse)
                {
                    GetDestinationDynamicEntriesResponse p = (GetDestinationDynamicEntriesResponse)parent;
                    p.Macs = value;
                    return;
                }
                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        public override Type RequestType
        {
            get { return typeof(GetDestinationDynamicEntriesRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetDestinationDynamicEntriesResponse); }
        }

        /// <summary>
        /// Both message classes return this same ID, and all three must agree.
        /// </summary>
        public override UInt16 MessageID { get { return 470; } }
        public override string ShortName { get { return "GetDestinationDynamicEntries"; } }
        public override string LongName { get { return "Get Destination Dynamic Entries"; } }
        public override string Description { get { return "Get dynamic entries per destination"; } }
        public override ICategory Category { get { return Categories.Classification; } }

        /// <summary>
        /// Empty rather than null, so the converters can be enumerated directly.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[]{}; } }

        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[]{}; } }

        /// <summary>
        /// The order follows the response's wire layout: DestID, then the count, then the
        /// addresses.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
            new DestIDIDFieldDescriptor(),
            new MacsCountResponseFieldDescriptor(),
            new MacsResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Only DestID is an ID field, matching the single comparison made in the request's
        /// SendResult.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
            new DestIDIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request carries DestID alone; the count and the list exist only on the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
            new DestIDIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Each call builds fresh descriptor instances in the same order as GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
            new DestIDIDFieldDescriptor(),
            new MacsCountResponseFieldDescriptor(),
            new MacsResponseFieldDescriptor(),
            };
        }
    }
}
