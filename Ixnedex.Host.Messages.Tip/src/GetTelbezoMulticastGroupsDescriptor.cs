/*
 * Describes the TIP get-multicast-groups exchange to the message framework.
 * GetTelbezoMulticastGroupsRequest sends only a TargetPort, and GetTelbezoMulticastGroupsResponse
 * returns that port plus the groups found for it. Both converter lists are empty, so nothing here
 * maps to another message type. Nested field descriptors read and write message objects through
 * runtime type checks: TargetPort is the ID field in both directions, while Groups is a
 * response-only BoundedList whose list metadata comes from GetListInfo. Each call builds new
 * arrays and descriptor instances.
 */
using System;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    sealed class GetTelbezoMulticastGroupsDescriptor
        : MessageDescriptor
    {
        #region MessageDescriptor Implementation

        /// <summary>
        /// .NET request type converted by this descriptor instance
        /// </summary>
        public override Type RequestType
        {
            get { return typeof(GetTelbezoMulticastGroupsRequest); }
        }

        /// <summary>
        /// .NET response type converted by this descriptor instance
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(GetTelbezoMulticastGroupsResponse); }
        }

        /// <summary>
        /// Numeric ID of the TIP message handled by this descriptor
        /// </summary>
        public override ushort MessageID
        {
            get { return (ushort)TipMessageType.GetTelbezoMulticastGroupsRequest; }
        }

        /// <summary>
        /// Short human-readable name for the message
        /// </summary>
        public override string ShortName
        {
            get { return "GetTelbezoMulticastGroups"; }
        }

        /// <summary>
        /// Long human-readable name for the message
        /// </summary>
        public override string LongName
        {
            get { return "TELBEZO Get Multicast Groups"; }
        }

        /// <summary>
        /// Human-readable description of the message
        /// </summary>
        public override string Description
        {
            get { return "Get the list of multicast groups for an ONU port"; }
        }

        /// <summary>
        /// Category of the message handled by this descriptor
        /// </summary>
        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // An empty array is returned instead of null, so callers can enumerate the converters
            // without a null check.
            get { return new IMessageConverter[]
                { 
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[]
                { 
                };
            }
        }

        #endregion // MessageDescriptor Implementation
        #region FieldDescriptors

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
                new GroupsResponseFieldDescriptor(),

            };
        }

        /// <summary>
        /// On a successful exchange, the request's SendResult compares this field between request
        /// and response and throws IDFieldMismatchException on a difference, so a reply for another
        /// port is rejected.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The request carries only TargetPort; Groups appears only among the response fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new TargetPortIDFieldDescriptor(),
                new GroupsResponseFieldDescriptor(),

            };
        }

        #region TargetPortIDField

        private class TargetPortIDFieldDescriptor
            : FieldDescriptor<TelbezoOnuPortLabel>
        {
            public override string ShortName
            {
                get { return "TargetPort"; }
            }

            public override string LongName
            {
                get { return "Target Port"; }
            }

            public override string Description
            {
                get { return "Target ONU port"; }
            }

            /// <summary>
            /// Only the two get message types are accepted, tested request first. Any other type,
            /// including the add or delete messages, throws ArgumentException.
            /// </summary>
            public override TelbezoOnuPortLabel GetValue(object parent)
            {
                if (parent == null)
                	throw new ArgumentNullException("parent");

                if (parent is GetTelbezoMulticastGroupsRequest)
                    return ((GetTelbezoMulticastGroupsRequest)parent).TargetPort;

                if (parent is GetTelbezoMulticastGroupsResponse)
                    return ((GetTelbezoMulticastGroupsResponse)parent).TargetPort;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// A null value reaches the message's TargetPort setter, which throws
            /// ArgumentNullException; a non-null value is stored by reference.
            /// </summary>
            public override void SetValue(object parent, TelbezoOnuPortLabel value)
            {
                if (parent == null)
                	throw new ArgumentNullException("parent");

                if (parent is GetTelbezoMulticastGroupsRequest)
                {
                    ((GetTelbezoMulticastGroupsRequest)parent).TargetPort = value;
                    return;
                }

                if (parent is GetTelbezoMulticastGroupsResponse)
                {
                    ((GetTelbezoMulticastGroupsResponse)parent).TargetPort = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion // TargetPortIDField

        #region GroupsResponseField

        /// <summary>
        /// Unlike the add descriptor's single list object, this field is typed as a BoundedList of
        /// individual groups and supplies list metadata through GetListInfo.
        /// </summary>
        private class GroupsResponseFieldDescriptor
            : FieldDescriptor<BoundedList<TelbezoMulticastGroupBase>>
        {
            public override string ShortName
            {
                get { return "Groups"; }
            }

            public override string LongName
            {
                get { return "Groups"; }
            }

            public override string Description
            {
                get { return "List of multicast groups"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // No minimum or maximum count is reported, and all four ListFieldInfo arguments
                // are null. The response's Unpack reads groups until the stream ends, so the entry
                // count follows from the payload: TargetPort followed by three packed groups
                // yields three entries.
                int? minCount = null;
                int? maxCount = null;

                return new ListFieldInfo<TelbezoMulticastGroupBase>(minCount, maxCount, null, null);
            }

            public override BoundedList<TelbezoMulticastGroupBase> GetValue(object parent)
            {
                if (parent == null)
                	throw new ArgumentNullException("parent");

                // Only the response holds Groups, so a GetTelbezoMulticastGroupsRequest throws
                // ArgumentException here.
                if (parent is GetTelbezoMulticastGroupsResponse)
                    return ((GetTelbezoMulticastGroupsResponse)parent).Groups;

                throw new ArgumentException("parent was not of correct type for this field");
            }
            
            /// <summary>
            /// Replacing the list goes through the response's Groups setter. That setter throws
            /// ArgumentNullException on null, and throws ArgumentException unless the new list's
            /// MinimumEntries and MaximumEntries equal those of the current list, which starts as a
            /// default-constructed BoundedList. The list object itself is stored, not copied.
            /// </summary>
            public override void SetValue(object parent, BoundedList<TelbezoMulticastGroupBase> value)
            {
                if (parent == null)
                	throw new ArgumentNullException("parent");

                if (parent is GetTelbezoMulticastGroupsResponse)
                {
                    ((GetTelbezoMulticastGroupsResponse)parent).Groups = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion // GroupsResponseField

        #endregion // FieldDescriptors
    }
}
