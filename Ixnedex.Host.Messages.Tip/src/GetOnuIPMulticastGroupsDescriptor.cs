/*
 * Describes message 494, the get form of the ONU IP multicast groups messages, to the message
 * framework: its names, category, request and response types, fields, and conversions into the add
 * (495) and delete (496) messages. Three nested field descriptors read and write Onu, GroupsCount
 * and Groups on instances of the get, add and delete request and response classes. Each one tests
 * the parent's runtime type in a fixed order and casts to the first type that matches. The
 * converter lists pass the get request and get response to static wrappers that call those
 * objects' own To methods. The descriptor declares no fields and builds new descriptor and
 * converter objects on every call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetOnuIPMulticastGroupsDescriptor : MessageDescriptor
    {
        #region Field Descriptors

        /// <summary>
        /// Onu accessor shared by all six classes of the get, add and delete family, so one
        /// descriptor serves any of them. A null parent raises ArgumentNullException, and a parent
        /// of any other type raises ArgumentException.
        /// </summary>
        private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName
            {
                get
                {
                    return "Onu";
                }
            }

            public override string LongName
            {
                get
                {
                    return "ONU";
                }
            }

            public override string Description
            {
                get
                {
                    return "Target ONU";
                }
            }

            /// <summary>
            /// Returns the message's own MacAddress instance rather than a copy, so changing it in
            /// place changes the message.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    // The branches are tested from top to bottom, and the first type the parent is
                    // assignable to decides which cast is used.
                    return ((GetOnuIPMulticastGroupsRequest)parent).Onu;
                }
                else if (parent != null && typeof(GetOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIPMulticastGroupsResponse)parent).Onu;
                }
                else if (parent != null && typeof(AddOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddOnuIPMulticastGroupsRequest)parent).Onu;
                }
                else if (parent != null && typeof(AddOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddOnuIPMulticastGroupsResponse)parent).Onu;
                }
                else if (parent != null && typeof(DeleteOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOnuIPMulticastGroupsRequest)parent).Onu;
                }
                else if (parent != null && typeof(DeleteOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOnuIPMulticastGroupsResponse)parent).Onu;
                }
                else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Assignment goes through each class's Onu setter, so that setter's checks apply. In
            /// the classes whose setter is shown, a null value throws ArgumentNullException, and a
            /// non-null value is stored as the caller's instance, not a copy.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIPMulticastGroupsRequest)parent).Onu = value;
                }
                else if (parent != null && typeof(GetOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIPMulticastGroupsResponse)parent).Onu = value;
                }
                else if (parent != null && typeof(AddOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((AddOnuIPMulticastGroupsRequest)parent).Onu = value;
                }
                else if (parent != null && typeof(AddOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((AddOnuIPMulticastGroupsResponse)parent).Onu = value;
                }
                else if (parent != null && typeof(DeleteOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOnuIPMulticastGroupsRequest)parent).Onu = value;
                }
                else if (parent != null && typeof(DeleteOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOnuIPMulticastGroupsResponse)parent).Onu = value;
                }
                else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Count accessor offered only for the three classes that carry a list: the get response
        /// and the add and delete requests. A get request or an add or delete response falls
        /// through to ArgumentException.
        /// </summary>
        private class GroupsCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get
                {
                    return "GroupsCount";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Groups Count";
                }
            }

            public override string Description
            {
                get
                {
                    return "Number of elements in Groups";
                }
            }

            /// <summary>
            /// False because GroupsCount is derived, not stored. In the classes shown it is
            /// Groups.Count cast to byte, and Pack writes it as the count byte ahead of the
            /// entries. It changes only when the list changes.
            /// </summary>
            public override bool CanSetValue
            {
                get
                {
                    return false;
                }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    // The cast to byte wraps, so a list of 256 entries reports 0 and one of 300
                    // reports 44. Unpack reads that same single byte to decide how many entries
                    // follow.
                    return ((GetOnuIPMulticastGroupsResponse)parent).GroupsCount;
                }
                else if (parent != null && typeof(AddOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddOnuIPMulticastGroupsRequest)parent).GroupsCount;
                }
                else if (parent != null && typeof(DeleteOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOnuIPMulticastGroupsRequest)parent).GroupsCount;
                }
                else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        /// <summary>
        /// Groups accessor for the same three list-bearing classes as the count descriptor. It
        /// returns the live list object, so edits made through the returned list change the message
        /// directly.
        /// </summary>
        private class GroupsResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuMulticastGroupConfig>>
        {
            public override string ShortName
            {
                get
                {
                    return "Groups";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Groups";
                }
            }

            public override string Description
            {
                get
                {
                    return "ONU multicast groups";
                }
            }

            /// <summary>
            /// Describes the list for editing; GroupsCount is given as the list's count field.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                // A new read-only count descriptor is built on every call, so the count shown for
                // the list always reflects the list's current size.
                return new ListFieldInfo<OnuMulticastGroupConfig>(
                    null,
                    null,
                    new GroupsCountResponseFieldDescriptor(),
                    null);
            }

            public override BoundedList<OnuMulticastGroupConfig> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    return ((GetOnuIPMulticastGroupsResponse)parent).Groups;
                }
                else if (parent != null && typeof(AddOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((AddOnuIPMulticastGroupsRequest)parent).Groups;
                }
                else if (parent != null && typeof(DeleteOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    return ((DeleteOnuIPMulticastGroupsRequest)parent).Groups;
                }
                else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Replacing the list goes through the class's Groups setter. In the classes shown,
            /// that setter throws ArgumentNullException on null. It throws ArgumentException when
            /// the new list's MinimumEntries or MaximumEntries differ from the current list's, so a
            /// replacement must have the same bounds, as a Clone of the existing list does in the
            /// To methods.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OnuMulticastGroupConfig> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
                    ((GetOnuIPMulticastGroupsResponse)parent).Groups = value;
                }
                else if (parent != null && typeof(AddOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((AddOnuIPMulticastGroupsRequest)parent).Groups = value;
                }
                else if (parent != null && typeof(DeleteOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
                    ((DeleteOnuIPMulticastGroupsRequest)parent).Groups = value;
                }
                else {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets which type carries requests for the converted message (
        /// if any) to the corresponding Request descriptor can easily be
        /// found.
        /// </summary>
        public override Type RequestType
        {
            // The get request type, which carries only the Onu field, as GetRequestFields below
            // reflects.
            get { return typeof(GetOnuIPMulticastGroupsRequest); }
        }

        /// <summary>
        /// Gets which type carries responses for the converted message (
        /// if any) to the corresponding Request descriptor can easily be
        /// found.
        /// </summary>
        public override Type ResponseType
        {
            get { return typeof(GetOnuIPMulticastGroupsResponse); }
        }

        /// <summary>
        /// The 2 byte OAM extension ID for the message this descriptor
        /// describes.
        /// </summary>
        public override ushort MessageID
        {
            get
            {
                // Matches the IMessagePart.MessageID that GetOnuIPMulticastGroupsResponse reports.
                // The add classes report 495, the ID used for the add converters below.
                return 494;
            }
        }

        /// <summary>
        /// Gets this message's short name.
        /// </summary>
        public override string ShortName
        {
            get
            {
                return "GetOnuIPMulticastGroups";
            }
        }

        /// <summary>
        /// Gets this message's long name.
        /// </summary>
        public override string LongName
        {
            get
            {
                return "Get ONU IP Multicast Groups";
            }
        }

        /// <summary>
        /// Gets a short description of this message's function.
        /// </summary>
        public override string Description
        {
            get
            {
                return "Manage ONU multicast groups";
            }
        }

        /// <summary>
        /// Gets the category of this message.
        /// </summary>
        public override ICategory Category
        {
            get
            {
                return Categories.Igmp;
            }
        }

        /// <summary>
        /// Gets the message converters supported by this descriptor.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Each converter pairs a display name, the target message's ID and a delegate. A
                // get request turns into add and delete responses, which in the add case hold only
                // Onu, the one field the get request carries.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuIPMulticastGroupsRequest, AddOnuIPMulticastGroupsResponse>(
                        "To Add ONU IP Multicast Groups Response",
                        495,
                        new MessagePartConverter<GetOnuIPMulticastGroupsRequest, AddOnuIPMulticastGroupsResponse>(ToAddResponse)),
                    new MessageConverter<GetOnuIPMulticastGroupsRequest, DeleteOnuIPMulticastGroupsResponse>(
                        "To Delete ONU IP Multicast Groups Response",
                        496,
                        new MessagePartConverter<GetOnuIPMulticastGroupsRequest, DeleteOnuIPMulticastGroupsResponse>(ToDeleteResponse)),
                };
            }
        }

        /// <summary>
        /// Gets the message converters supported by this descriptor.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // The get response carries Onu and Groups, so it maps onto the add and delete
                // requests, which carry both. Its shown To methods clone each field, so the new
                // request shares no objects with the source.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetOnuIPMulticastGroupsResponse, AddOnuIPMulticastGroupsRequest>(
                        "To Add ONU IP Multicast Groups Request",
                        495,
                        new MessagePartConverter<GetOnuIPMulticastGroupsResponse, AddOnuIPMulticastGroupsRequest>(ToAddRequest)),
                    new MessageConverter<GetOnuIPMulticastGroupsResponse, DeleteOnuIPMulticastGroupsRequest>(
                        "To Delete ONU IP Multicast Groups Request",
                        496,
                        new MessagePartConverter<GetOnuIPMulticastGroupsResponse, DeleteOnuIPMulticastGroupsRequest>(ToDeleteRequest)),
                };
            }
        }
        #endregion

        #region ToReqResp methods
        private static AddOnuIPMulticastGroupsResponse ToAddResponse(
            GetOnuIPMulticastGroupsRequest source)
        {
            // These static wrappers are the delegates passed to MessagePartConverter above. The
            // copying itself is done by the message classes' own To methods.
            return source.ToAddResponse();
        }

        private static DeleteOnuIPMulticastGroupsResponse ToDeleteResponse(
            GetOnuIPMulticastGroupsRequest source)
        {
            return source.ToDeleteResponse();
        }

        private static AddOnuIPMulticastGroupsRequest ToAddRequest(
            GetOnuIPMulticastGroupsResponse source)
        {
            // GetOnuIPMulticastGroupsResponse.ToAddRequest builds a new
            // AddOnuIPMulticastGroupsRequest from clones of Onu and Groups, and it assigns the
            // cloned list through the Groups setter and its bounds check.
            return source.ToAddRequest();
        }

        private static DeleteOnuIPMulticastGroupsRequest ToDeleteRequest(
            GetOnuIPMulticastGroupsResponse source)
        {
            // Same pattern as ToAddRequest, but it targets the delete request.
            return source.ToDeleteRequest();
        }
        #endregion

        #region Field Methods

        /// <summary>
        /// Returns all fields of the message.
        /// </summary>
        /// <returns>All fields of the message.</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // All fields equal the response fields, since the get response is the superset: Onu
            // plus GroupsCount and Groups.
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
                new GroupsCountResponseFieldDescriptor(),
                new GroupsResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Returns the ID fields of the message.
        /// </summary>
        /// <returns>The ID fields of the message.</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Onu is the only ID field. AddOnuIPMulticastGroupsRequest.SendResult throws
            // IDFieldMismatchException when a successful response's Onu differs from the
            // request's.
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Returns the fields of the message belonging to the request
        /// portion.
        /// </summary>
        /// <returns>The fields of the message belonging to the request
        /// portion.</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The get request carries only Onu, so neither the count nor the list appears here.
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// Returns the fields of the message belonging to the response
        /// portion.
        /// </summary>
        /// <returns>The fields of the message belonging to the response
        /// portion.</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // This order follows the byte layout written by GetOnuIPMulticastGroupsResponse.Pack:
            // the six-byte Onu, then the count byte, then each group entry in list order.
            return new IFieldDescriptor[]
            {
                new OnuIDFieldDescriptor(),
                new GroupsCountResponseFieldDescriptor(),
                new GroupsResponseFieldDescriptor(),
            };
        }

        #endregion
    }
}
