/*
 * Describes the Delete ONU IP Multicast Groups message to the message framework by returning its
 * request and response types, identifier, names, category, converters and field descriptors. Each
 * converter list pairs a conversion with a static method that calls the matching To... method on
 * the source message, so the copying itself lives in the message classes. Three nested field
 * descriptors read and write the ONU, the group count and the group list on several Get, Add and
 * Delete multicast message objects by testing the parent's runtime type in a fixed order. The
 * field lists give the request all three fields but the response only the ONU.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Holds no state: every property returns a constant or a newly built array, so repeated calls
    /// give equal but distinct objects.
    /// </summary>
    internal sealed class DeleteOnuIPMulticastGroupsDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(DeleteOnuIPMulticastGroupsRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(DeleteOnuIPMulticastGroupsResponse); }
        }

        public override ushort MessageID
        {
            get { return 0x01F0; }
        }

        public override string ShortName
        {
            get { return "DeleteOnuIPMulticastGroups"; }
        }

        public override string LongName
        {
            get { return "Delete ONU IP Multicast Groups"; }
        }

        public override string Description
        {
            get { return "Manage ONU multicast groups"; }
        }

        public override ICategory Category
        {
            get { return Categories.Igmp; }
        }

        /// <summary>
        /// A Delete request can be converted into a Get response or an Add request, the same three
        /// types that the GroupsCount and Groups descriptors below accept. Each entry pairs a
        /// display name and a number with a static conversion method, and a new array is built on
        /// every read.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteOnuIPMulticastGroupsRequest, GetOnuIPMulticastGroupsResponse>(
                        "To Get ONU IP Multicast Groups Response", 0x01EE, ToGetResponse),
                    new MessageConverter<DeleteOnuIPMulticastGroupsRequest, AddOnuIPMulticastGroupsRequest>(
                        "To Add ONU IP Multicast Groups Request", 0x01EF, ToAddRequest)
                };
            }
        }

        /// <summary>
        /// A Delete response can be converted into a Get request or an Add response, the three
        /// types that the GroupsCount and Groups descriptors do not accept, so only what the ONU
        /// descriptor covers is shared between them.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<DeleteOnuIPMulticastGroupsResponse, GetOnuIPMulticastGroupsRequest>(
                        "To Get ONU IP Multicast Groups Request", 0x01EE, ToGetRequest),
                    new MessageConverter<DeleteOnuIPMulticastGroupsResponse, AddOnuIPMulticastGroupsResponse>(
                        "To Add ONU IP Multicast Groups Response", 0x01EF, ToAddResponse)
                };
            }
        }

        /// <summary>
        /// These four wrappers let the conversions be passed as method-group delegates to
        /// MessageConverter. Each forwards to the source message's own method and adds no checks,
        /// so a null source throws NullReferenceException.
        /// </summary>
        private static GetOnuIPMulticastGroupsResponse ToGetResponse(DeleteOnuIPMulticastGroupsRequest source)
        {
            return source.ToGetResponse();
        }

        private static AddOnuIPMulticastGroupsRequest ToAddRequest(DeleteOnuIPMulticastGroupsRequest source)
        {
            return source.ToAddRequest();
        }

        private static GetOnuIPMulticastGroupsRequest ToGetRequest(DeleteOnuIPMulticastGroupsResponse source)
        {
            return source.ToGetRequest();
        }

        private static AddOnuIPMulticastGroupsResponse ToAddResponse(DeleteOnuIPMulticastGroupsResponse source)
        {
            return source.ToAddResponse();
        }

        /// <summary>
        /// Lists the ONU first, then the count, then the list that the count describes;
        /// GetRequestFields returns the same three.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
                new GroupsCountResponseFieldDescriptor(),
                new GroupsResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// Only the ONU is listed as the identifying field, and it is also the sole response field
        /// below.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
                new GroupsCountResponseFieldDescriptor(),
                new GroupsResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// The response is described by the ONU alone; the GroupsCount and Groups descriptors would
        /// throw ArgumentException for a Delete response because neither accepts that type.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor()
            };
        }

        /// <summary>
        /// MAC-address field shared by all six Get, Add and Delete request and response types, so
        /// one descriptor class serves this message and every message it converts to or from.
        /// </summary>
        private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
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
            /// Type tests run in order and the first match wins; IsAssignableFrom also accepts
            /// subclasses of each listed type. A parent of any other type, such as a string,
            /// reaches the final throw.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                // Null gets ArgumentNullException rather than the ArgumentException thrown for a
                // wrong type.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(GetOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIPMulticastGroupsRequest)parent).Onu;
                }
                if ((parent != null) && typeof(GetOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIPMulticastGroupsResponse)parent).Onu;
                }
                if ((parent != null) && typeof(AddOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddOnuIPMulticastGroupsRequest)parent).Onu;
                }
                if ((parent != null) && typeof(AddOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddOnuIPMulticastGroupsResponse)parent).Onu;
                }
                if ((parent != null) && typeof(DeleteOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOnuIPMulticastGroupsRequest)parent).Onu;
                }
                if ((parent != null) && typeof(DeleteOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOnuIPMulticastGroupsResponse)parent).Onu;
                }

                // Reached only when none of the six types matched.
                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Uses the same six types in the same order as GetValue; it assigns the MacAddress to
            /// the first matching message's Onu and returns at once, so no later test runs.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(GetOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIPMulticastGroupsRequest)parent).Onu = value;
                    return;
                }
                if ((parent != null) && typeof(GetOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIPMulticastGroupsResponse)parent).Onu = value;
                    return;
                }
                if ((parent != null) && typeof(AddOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((AddOnuIPMulticastGroupsRequest)parent).Onu = value;
                    return;
                }
                if ((parent != null) && typeof(AddOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((AddOnuIPMulticastGroupsResponse)parent).Onu = value;
                    return;
                }
                if ((parent != null) && typeof(DeleteOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOnuIPMulticastGroupsRequest)parent).Onu = value;
                    return;
                }
                if ((parent != null) && typeof(DeleteOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOnuIPMulticastGroupsResponse)parent).Onu = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only count field: CanSetValue reports false and no SetValue override is given, so
        /// callers are told not to set the count directly.
        /// </summary>
        private class GroupsCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "GroupsCount"; }
            }

            public override string LongName
            {
                get { return "Groups Count"; }
            }

            public override string Description
            {
                get { return "Number of elements in Groups"; }
            }

            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }

            /// <summary>
            /// Accepts only three types: the Get response, the Add request and the Delete request.
            /// A Get request, Add response or Delete response falls through to ArgumentException.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(GetOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIPMulticastGroupsResponse)parent).GroupsCount;
                }
                if ((parent != null) && typeof(AddOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddOnuIPMulticastGroupsRequest)parent).GroupsCount;
                }
                if ((parent != null) && typeof(DeleteOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOnuIPMulticastGroupsRequest)parent).GroupsCount;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// List field over the same three types as the count descriptor; it hands out and replaces
        /// the message's list object itself.
        /// </summary>
        private class GroupsResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuMulticastGroupConfig>>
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
                get { return "ONU multicast groups"; }
            }

            public override IListFieldInfo GetListInfo()
            {
                // GroupsCount is given as the list's count field. The null arguments are passed
                // through as-is to ListFieldInfo.
                return new ListFieldInfo<OnuMulticastGroupConfig>(null, null, new GroupsCountResponseFieldDescriptor(), null);
            }

            /// <summary>
            /// Returns the message's own list reference, so adding to or removing from the returned
            /// list changes the message.
            /// </summary>
            public override BoundedList<OnuMulticastGroupConfig> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(GetOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIPMulticastGroupsResponse)parent).Groups;
                }
                if ((parent != null) && typeof(AddOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddOnuIPMulticastGroupsRequest)parent).Groups;
                }
                if ((parent != null) && typeof(DeleteOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOnuIPMulticastGroupsRequest)parent).Groups;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Passes the list to the first matching message's Groups setter; any null or bound
            /// checks are left to that setter.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OnuMulticastGroupConfig> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(GetOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIPMulticastGroupsResponse)parent).Groups = value;
                    return;
                }
                if ((parent != null) && typeof(AddOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((AddOnuIPMulticastGroupsRequest)parent).Groups = value;
                    return;
                }
                if ((parent != null) && typeof(DeleteOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOnuIPMulticastGroupsRequest)parent).Groups = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
