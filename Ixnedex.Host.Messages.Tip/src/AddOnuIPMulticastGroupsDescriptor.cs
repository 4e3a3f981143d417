/*
 * Describes the Add ONU IP Multicast Groups message (ID 495) to the message framework: its request
 * and response types, names, category, the converters that turn it into related Get (494) and
 * Delete (496) messages, and the field descriptors that read and write message contents. The
 * nested field descriptors each serve several types in the Get/Add/Delete family, choosing the
 * cast by testing the parent's runtime type in a fixed order. Onu is the only ID field, the group
 * count is derived and read-only, and the group list can be read and replaced.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Every member returns a constant or a freshly built array, so the descriptor holds no state
    /// of its own.
    /// </summary>
    internal sealed class AddOnuIPMulticastGroupsDescriptor : MessageDescriptor
    {
        public override System.Type RequestType { get { return typeof(AddOnuIPMulticastGroupsRequest); } }
        public override System.Type ResponseType { get { return typeof(AddOnuIPMulticastGroupsResponse); } }
        /// <summary>
        /// The converters below target 494 and 496, and 496 matches the MessageID reported by
        /// DeleteOnuIPMulticastGroupsRequest and DeleteOnuIPMulticastGroupsResponse.
        /// </summary>
        public override ushort MessageID { get { return 495; } }
        public override string ShortName { get { return "AddOnuIPMulticastGroups"; } }
        public override string LongName { get { return "Add ONU IP Multicast Groups"; } }
        public override string Description { get { return "Manage ONU multicast groups"; } }
        public override ICategory Category { get { return Categories.Igmp; } }
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters { get {
            // Each access builds new converter objects, each pairing a display name, the target
            // message ID and one of the private static wrappers below. The generic arguments must
            // match that wrapper's parameter and return types.
            return new IMessageConverter[]
            { new MessageConverter<AddOnuIPMulticastGroupsRequest, GetOnuIPMulticastGroupsResponse>("To Get ONU IP Multicast Groups Response", (ushort)494, ToGetResponse)
            , new MessageConverter<AddOnuIPMulticastGroupsRequest, DeleteOnuIPMulticastGroupsRequest>("To Delete ONU IP Multicast Groups Request", (ushort)496, ToDeleteRequest)
            };
        } }
        /// <summary>
        /// Conversions cross between request and response for Get. An Add response maps to a Get
        /// request but to a Delete response, mirroring the request side, where an Add request maps
        /// to a Get response.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters { get {
            return new IMessageConverter[]
            { new MessageConverter<AddOnuIPMulticastGroupsResponse, GetOnuIPMulticastGroupsRequest>("To Get ONU IP Multicast Groups Request", (ushort)494, ToGetRequest)
            , new MessageConverter<AddOnuIPMulticastGroupsResponse, DeleteOnuIPMulticastGroupsResponse>("To Delete ONU IP Multicast Groups Response", (ushort)496, ToDeleteResponse)
            };
        } }
        
        /// <summary>
        /// These wrappers only forward to the source message's own conversion methods, so any
        /// change to what is copied belongs in those classes. The Delete message classes'
        /// equivalents clone Onu and Groups rather than sharing them.
        /// </summary>
        private static GetOnuIPMulticastGroupsResponse ToGetResponse(AddOnuIPMulticastGroupsRequest source) { return source.ToGetResponse(); }
        private static DeleteOnuIPMulticastGroupsRequest ToDeleteRequest(AddOnuIPMulticastGroupsRequest source) { return source.ToDeleteRequest(); }
        private static GetOnuIPMulticastGroupsRequest ToGetRequest(AddOnuIPMulticastGroupsResponse source) { return source.ToGetRequest(); }
        private static DeleteOnuIPMulticastGroupsResponse ToDeleteResponse(AddOnuIPMulticastGroupsResponse source) { return source.ToDeleteResponse(); }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Onu, then GroupsCount, then Groups: the same order in which
            // DeleteOnuIPMulticastGroupsRequest.Pack writes them.
            return new IFieldDescriptor[] { new OnuIDFieldDescriptor(), new GroupsCountResponseFieldDescriptor(), new GroupsResponseFieldDescriptor() };
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // DeleteOnuIPMulticastGroupsRequest.SendResult likewise compares only Onu between
            // request and response. On a successful send it throws IDFieldMismatchException when
            // the two differ.
            return new IFieldDescriptor[] { new OnuIDFieldDescriptor() };
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new OnuIDFieldDescriptor(), new GroupsCountResponseFieldDescriptor(), new GroupsResponseFieldDescriptor() };
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Matches DeleteOnuIPMulticastGroupsResponse, whose only packed content is the Onu
            // address (GetByteLength counts 6 bytes).
            return new IFieldDescriptor[] { new OnuIDFieldDescriptor() };
        }
        
        /// <summary>
        /// Serves all six Get, Add and Delete request and response types. IsAssignableFrom also
        /// accepts subclasses, and the first matching branch wins.
        /// </summary>
        private class OnuIDFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "Onu"; } }
            public override string LongName { get { return "ONU"; } }
            public override string Description { get { return "Target ONU"; } }
            
            public override MacAddress GetValue(object parent)
            {
                // Null is rejected before any type test, so callers get ArgumentNullException
                // rather than the ArgumentException thrown for an unrelated type.
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuIPMulticastGroupsRequest).IsAssignableFrom(parent.GetType()))
                {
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
                else
                {
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// Assigns through each message's Onu property, so that property's checks apply; in the
            /// Delete messages a null value throws ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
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
                else
                {
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        /// <summary>
        /// Covers the three types that carry a group list. It has no SetValue and CanSetValue is
        /// false because the count is derived from Groups. In DeleteOnuIPMulticastGroupsRequest the
        /// count is (byte)Groups.Count, so 3 entries read as 3, while 256 entries would read as 0
        /// unless the list's bounds keep it smaller.
        /// </summary>
        private class GroupsCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "GroupsCount"; } }
            public override string LongName { get { return "Groups Count"; } }
            public override string Description { get { return "Number of elements in Groups"; } }
            public override bool CanSetValue { get { return false; } }
            
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuIPMulticastGroupsResponse).IsAssignableFrom(parent.GetType()))
                {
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
                else
                {
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        /// <summary>
        /// Works on the same three types as GroupsCount, so replacing Groups changes what
        /// GroupsCount then reports.
        /// </summary>
        private class GroupsResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuMulticastGroupConfig>>
        {
            public override string ShortName { get { return "Groups"; } }
            public override string LongName { get { return "Groups"; } }
            public override string Description { get { return "ONU multicast groups"; } }
            
            /// <summary>
            /// Wraps a fresh GroupsResponseFieldDescriptor on each call and passes null for the
            /// other three arguments.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<OnuMulticastGroupConfig>(null, null, new GroupsResponseFieldDescriptor(), null); }
            
            public override BoundedList<OnuMulticastGroupConfig> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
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
                else
                {
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }
            /// <summary>
            /// Replacement goes through the message's Groups property. In
            /// DeleteOnuIPMulticastGroupsRequest that setter throws on null and on a list whose
            /// MinimumEntries or MaximumEntries differ from the current list's. A list obtained
            /// from the same message, or a Clone of it, keeps those bounds.
            /// </summary>
            public override void SetValue(object parent, BoundedList<OnuMulticastGroupConfig> value)
            {
                if (parent == null)
                {
                    throw new System.ArgumentNullException("parent");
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
                else
                {
                    // Add and Delete responses appear in none of the type tests above, so passing
                    // one ends here.
                    throw new System.ArgumentException("parent was not of correct type for this field");
                }
            }
        }
    }
}
