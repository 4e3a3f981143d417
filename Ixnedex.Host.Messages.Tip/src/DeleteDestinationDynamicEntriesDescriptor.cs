/*
 * Describes message 529 to the message framework. It names the request and response types, gives
 * the display names and category, and hands out field descriptors that read and write the
 * message's fields on a request or response passed in as Object. Callers use GetRequestFields or
 * GetResponseFields to learn which fields each side carries, GetIDFields for the field that ties a
 * reply to its request, and GetAllFields for the union of both. Each call builds new descriptor
 * instances, so calls share no state. Neither direction registers any converters.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class DeleteDestinationDynamicEntriesDescriptor : MessageDescriptor
    {

        public override Type RequestType { get { return typeof(DeleteDestinationDynamicEntriesRequest); } }
        public override Type ResponseType { get { return typeof(DeleteDestinationDynamicEntriesResponse); } }

        public override UInt16 MessageID
        {
            get { return 529; }
        }

        public override String ShortName
        {
            get { return "DeleteDestinationDynamicEntries"; }
        }

        public override String LongName
        {
            get { return "Delete Destination Dynamic Entries"; }
        }

        public override String Description
        {
            get { return "Clear all dynamic entries for a destination"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[]{
			}; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[]{
			}; }
        }

        /// <summary>
        /// This list matches GetRequestFields because the response adds no field the request lacks:
        /// DestID is on both sides, while MacsCount and Macs exist only on the request.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
				new DestIDIDFieldDescriptor(),
				new MacsCountRequestFieldDescriptor(),
				new MacsRequestFieldDescriptor()
			};
        }

        /// <summary>
        /// DestID is the only ID field, and the request's SendResult checks that a successful reply
        /// carries the same DestID.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
				new DestIDIDFieldDescriptor()
			};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
				new DestIDIDFieldDescriptor(),
				new MacsCountRequestFieldDescriptor(),
				new MacsRequestFieldDescriptor()
			};
        }

        /// <summary>
        /// The response carries DestID alone. MacsCount and Macs are left out here because their
        /// GetValue throws ArgumentException for a response object.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new DestIDIDFieldDescriptor()
			};
        }
        /// <summary>
        /// Reads and writes DestID on either a request or a response, so this one descriptor serves
        /// as the ID field for both sides.
        /// </summary>
        private class DestIDIDFieldDescriptor : FieldDescriptor<UInt16>
        {

            public override String ShortName
            {
                get { return "DestID"; }
            }

            public override String LongName
            {
                get { return "Dest I D"; }
            }

            public override String Description
            {
                get { return "Target destination ID"; }
            }
            public override UInt16 GetValue(Object parent)
            {
                // The checks run in order: null first, then the request type, then the response
                // type. Any other object gets an ArgumentException instead of failing on a cast.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(DeleteDestinationDynamicEntriesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteDestinationDynamicEntriesRequest)parent).DestID;
                }
                else if (parent != null && typeof(DeleteDestinationDynamicEntriesResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteDestinationDynamicEntriesResponse)parent).DestID;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            public override void SetValue(Object parent, UInt16 value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(DeleteDestinationDynamicEntriesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteDestinationDynamicEntriesRequest)parent).DestID = value;;
                }
                else if (parent != null && typeof(DeleteDestinationDynamicEntriesResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteDestinationDynamicEntriesResponse)parent).DestID = value;;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

        }
        /// <summary>
        /// Exposes the request's list length, which is derived from Macs.Count and not stored.
        /// CanSetValue is false and this class has no SetValue of its own, so the count changes
        /// only by changing the list.
        /// </summary>
        private class MacsCountRequestFieldDescriptor : FieldDescriptor<UInt16>
        {
            public override String ShortName
            {
                get { return "MacsCount"; }
            }

            public override String LongName
            {
                get { return "Macs Count"; }
            }

            public override String Description
            {
                get { return "Number of elements in Macs"; }
            }

            public override Boolean CanSetValue
            {
                get { return false; }
            }
            /// <summary>
            /// Only a request has a Macs list, so passing a response here ends in
            /// ArgumentException.
            /// </summary>
            public override UInt16 GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(DeleteDestinationDynamicEntriesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteDestinationDynamicEntriesRequest)parent).MacsCount;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

        }
        /// <summary>
        /// Gets or replaces the whole Macs list of a request. A replacement goes through the
        /// request's Macs setter, which throws for null or for a list whose MinimumEntries or
        /// MaximumEntries differ from the current list.
        /// </summary>
        private class MacsRequestFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>>
        {

            public override String ShortName
            {
                get { return "Macs"; }
            }

            public override String LongName
            {
                get { return "Macs"; }
            }

            public override String Description
            {
                get { return "Learned MAC addresses"; }
            }
            /// <summary>
            /// MacsCount is given as the list's count field. The other list details are passed as
            /// null.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                // A new count descriptor is built on each call, which links the list to the same
                // read-only MacsCount field that GetAllFields lists.
                return new ListFieldInfo<MacAddress>(null, null, new MacsCountRequestFieldDescriptor(), null);
            }

            public override BoundedList<MacAddress> GetValue(Object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(DeleteDestinationDynamicEntriesRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteDestinationDynamicEntriesRequest)parent).Macs;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// The list object itself is handed to the request's setter, which stores that
            /// reference.
            /// </summary>
            public override void SetValue(Object parent, BoundedList<MacAddress> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(DeleteDestinationDynamicEntriesRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteDestinationDynamicEntriesRequest)parent).Macs = value;;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

        }
    }
}
