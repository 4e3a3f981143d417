using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Attributes;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Delete Multicast Groups descriptor (NI). Removes TELBEZO multicast group entries for an ONU.
    /// </summary>
    internal sealed class DeleteTelbezoMulticastGroupsNIDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Gets the type of the request for this message.
        /// </summary>
        /// <value>The type of the request.</value>
        public override Type RequestType
        {
            get { return typeof (DeleteTelbezoMulticastGroupsNIRequest); }
        }

        /// <summary>
        /// Gets the type of the response for this message.
        /// </summary>
        /// <value>The type of the response.</value>
        public override Type ResponseType
        {
            get { return typeof (DeleteTelbezoMulticastGroupsNIResponse); }
        }

        /// <summary>
        /// Gets the message ID.
        /// </summary>
        /// <value>The message ID.</value>
        public override ushort MessageID
        {
            get { return 325; }
        }

        /// <summary>
        /// Gets the short name.
        /// </summary>
        /// <value>The short name.</value>
        public override string ShortName
        {
            get { return "DeleteTelbezoMulticastGroupsNI"; }
        }

        /// <summary>
        /// Gets the long name.
        /// </summary>
        /// <value>The long name.</value>
        public override string LongName
        {
            get { return "TELBEZO Delete Multicast Groups (NI)"; }
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public override string Description
        {
            get { return "Manage the list of multicast groups for an ONU"; }
        }

        /// <summary>
        /// Gets the category.
        /// </summary>
        /// <value>The category.</value>
        public override ICategory Category
        {
            get { return Categories.Telbezo; }
        }

        /// <summary>
        /// Gets the request converters describing how to convert a request of this message into
        /// another message.
        /// </summary>
        /// <value>The request converters.</value>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // The only request converter maps this delete request to the add request with
                // message ID 324, so a delete can be replayed as the matching add for the same ONU
                // and groups.
                return new IMessageConverter[]
                       {
                           new MessageConverter<DeleteTelbezoMulticastGroupsNIRequest, AddTelbezoMulticastGroupsNIRequest>(
                               "To TELBEZO Add Multicast Groups (NI) Request", 324,
                               new MessagePartConverter<DeleteTelbezoMulticastGroupsNIRequest,
                                   AddTelbezoMulticastGroupsNIRequest>(ToAddRequest)),
                       };
            }
        }

        /// <summary>
        /// Gets the response converters describing how to convert a response of this message into
        /// another message.
        /// </summary>
        /// <value>The response converters.</value>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Mirrors the request converter: a delete response becomes an add response under
                // message ID 324, keeping the two converter lists paired.
                return new IMessageConverter[]
                       {
                           new MessageConverter<DeleteTelbezoMulticastGroupsNIResponse, AddTelbezoMulticastGroupsNIResponse>(
                               "To TELBEZO Add Multicast Groups (NI) Response", 324,
                               new MessagePartConverter<DeleteTelbezoMulticastGroupsNIResponse,
                                   AddTelbezoMulticastGroupsNIResponse>(ToAddResponse)),
                       };
            }
        }

        /// <summary>
        /// Adapter so the converter can take a method group; the actual field mapping lives in the
        /// request's own ToAddRequest.
        /// </summary>
        private static AddTelbezoMulticastGroupsNIRequest ToAddRequest(DeleteTelbezoMulticastGroupsNIRequest source)
        {
            return source.ToAddRequest();
        }

        /// <summary>
        /// Adapter for the response converter; the mapping is done by the response's ToAddResponse.
        /// </summary>
        private static AddTelbezoMulticastGroupsNIResponse ToAddResponse(DeleteTelbezoMulticastGroupsNIResponse source)
        {
            return source.ToAddResponse();
        }

        /// <summary>
        /// Gets all fields related to the message and its parts.
        /// </summary>
        /// <returns>All fields related to the message and its parts</returns>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists each distinct field once; the ONU field also serves the response, and Groups
            // serves only the request.
            return new IFieldDescriptor[]
                   {
                       new TargetOnuIDFieldDescriptor(),       new GroupsRequestFieldDescriptor(),
                   };
        }

        /// <summary>
        /// Gets the fields that represent the ID of this message.
        /// </summary>
        /// <returns>The ID fields</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // The target ONU alone identifies this message, so two requests for the same ONU with
            // different group lists share one ID.
            return new IFieldDescriptor[]
                   {
                       new TargetOnuIDFieldDescriptor(),
                   };
        }

        /// <summary>
        /// Gets the request fields.
        /// </summary>
        /// <returns>The request fields</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                   {
                       new TargetOnuIDFieldDescriptor(),       new GroupsRequestFieldDescriptor(),
                   };
        }

        /// <summary>
        /// Gets the response fields.
        /// </summary>
        /// <returns>The response fields</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response carries only the target ONU; asking the Groups descriptor for a
            // response value would throw ArgumentException.
            return new IFieldDescriptor[]
                   {
                       new TargetOnuIDFieldDescriptor(),
                   };
        }

        #region Nested type: TargetOnuIDFieldDescriptor

        /// <summary>
        /// Shared by the add and delete messages: it reads and writes TargetOnu on both request and
        /// response types, so converted messages expose the same field.
        /// </summary>
        private class TargetOnuIDFieldDescriptor : FieldDescriptor<Utilities.MacAddress>
        {
            /// <summary>
            /// Gets the short name to reference this field descriptor.
            /// </summary>
            /// <value>The short name.</value>
            public override string ShortName
            {
                get { return "TargetOnu"; }
            }

            /// <summary>
            /// Gets the long name for the UI.
            /// </summary>
            /// <value>The long name.</value>
            public override string LongName
            {
                get { return "Target ONU"; }
            }

            /// <summary>
            /// Gets the description.
            /// </summary>
            /// <value>The description.</value>
            public override string Description
            {
                get { return "Target ONU"; }
            }


            /// <summary>
            /// Gets the value of this field from the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <returns>The value of this field</returns>
            public override Utilities.MacAddress GetValue(object parent)
            {
                // A null parent is rejected before any type test, so the later null checks in each
                // branch never change the outcome.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof (AddTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
                    return ((AddTelbezoMulticastGroupsNIRequest) parent).TargetOnu;
                else if ((parent != null) && typeof (AddTelbezoMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
                    return ((AddTelbezoMulticastGroupsNIResponse) parent).TargetOnu;
                else if ((parent != null) &&
                         typeof (DeleteTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteTelbezoMulticastGroupsNIRequest) parent).TargetOnu;
                else if ((parent != null) &&
                         typeof (DeleteTelbezoMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
                    return ((DeleteTelbezoMulticastGroupsNIResponse) parent).TargetOnu;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value for this field on the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(object parent, Utilities.MacAddress value)
            {
                // Setter follows the same rules as the getter: null throws ArgumentNullException,
                // an unknown parent type throws ArgumentException.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof (AddTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
                    ((AddTelbezoMulticastGroupsNIRequest) parent).TargetOnu = value;
                else if ((parent != null) && typeof (AddTelbezoMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
                    ((AddTelbezoMulticastGroupsNIResponse) parent).TargetOnu = value;
                else if ((parent != null) &&
                         typeof (DeleteTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteTelbezoMulticastGroupsNIRequest) parent).TargetOnu = value;
                else if ((parent != null) &&
                         typeof (DeleteTelbezoMulticastGroupsNIResponse).IsAssignableFrom(parent.GetType()))
                    ((DeleteTelbezoMulticastGroupsNIResponse) parent).TargetOnu = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region Nested type: GroupsRequestFieldDescriptor

        /// <summary>
        /// Groups exists only on the add and delete requests; responses are not handled here and
        /// fall through to ArgumentException.
        /// </summary>
        private class GroupsRequestFieldDescriptor : FieldDescriptor<TelbezoMulticastGroupListBase>
        {
            /// <summary>
            /// Gets the short name to reference this field descriptor.
            /// </summary>
            /// <value>The short name.</value>
            public override string ShortName
            {
                get { return "Groups"; }
            }

            /// <summary>
            /// Gets the long name for the UI.
            /// </summary>
            /// <value>The long name.</value>
            public override string LongName
            {
                get { return "Groups"; }
            }

            /// <summary>
            /// Gets the description.
            /// </summary>
            /// <value>The description.</value>
            public override string Description
            {
                get { return "List of multicast groups"; }
            }


            /// <summary>
            /// Gets the value of this field from the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <returns>The value of this field</returns>
            public override TelbezoMulticastGroupListBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof (AddTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
                    return ((AddTelbezoMulticastGroupsNIRequest) parent).Groups;
                else if ((parent != null) &&
                         typeof (DeleteTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
                    return ((DeleteTelbezoMulticastGroupsNIRequest) parent).Groups;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Sets the value for this field on the supplied parent.
            /// </summary>
            /// <param name="parent">The parent.</param>
            /// <param name="value">The value.</param>
            public override void SetValue(object parent, TelbezoMulticastGroupListBase value)
            {
                // The value is stored as given, with no null check and no copy, so the caller's
                // list object becomes the request's list.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if ((parent != null) && typeof (AddTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
                    ((AddTelbezoMulticastGroupsNIRequest) parent).Groups = value;
                else if ((parent != null) &&
                         typeof (DeleteTelbezoMulticastGroupsNIRequest).IsAssignableFrom(parent.GetType()))
                    ((DeleteTelbezoMulticastGroupsNIRequest) parent).Groups = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion
    }
}
