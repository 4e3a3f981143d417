/*
 * Describes message 0x11d to the message framework: its request and response types, names,
 * category, the converters to the matching Get (0x11c) and Delete (0x137) classification messages,
 * and the field descriptors that read and write message properties. Each converter only forwards
 * to a conversion method on the request or response class and tags it with a display name and
 * target ID. Each field descriptor tests the parent's runtime type against a fixed list of
 * classification message types and uses the property of the first match. The field lists control
 * where each field appears: the target port is the only ID field and the only response field,
 * while the request carries port, rule count and rules.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Every property and method below builds new arrays and descriptor objects on each call and
    /// caches nothing, so two reads never return the same instance.
    /// </summary>
    [Utilities.CommentStripper(Utilities.CommentStripper.Mode.NoComments)]    
    internal sealed class AddTelbezoClassificationDescriptor : MessageDescriptor
    {

        public override System.Type RequestType { get { return typeof(Ixnedex.Host.Messages.Tip.AddTelbezoClassificationRequest); } }
        public override System.Type ResponseType { get { return typeof(Ixnedex.Host.Messages.Tip.AddTelbezoClassificationResponse); } }
        public override ushort MessageID { get { return 0x11d; } }
        public override string ShortName { get { return "AddTelbezoClassification"; } }
        public override string LongName { get { return "TELBEZO Add Classification"; } }
        public override string Description { get { return "Manage ONU TELBEZO classification per port"; } }

        public override ICategory Category { get { return Categories.Telbezo; } }

        /// <summary>
        /// A new array is built on each read. The Add request can become a Get response or a Delete
        /// request, and the field descriptors below show both carry a target port and rules, like
        /// the Add request does.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter <AddTelbezoClassificationRequest,GetTelbezoClassificationResponse>("To TELBEZO Get Classification Response", 0x11c, ToGetResponse),
                    new MessageConverter <AddTelbezoClassificationRequest,DeleteTelbezoClassificationRequest>("To TELBEZO Delete Classification Request", 0x137, ToDeleteRequest),
               };
            }
        }
        /// <summary>
        /// Forwards to the request's own conversion; which fields get copied is decided there.
        /// </summary>
        private static GetTelbezoClassificationResponse ToGetResponse(AddTelbezoClassificationRequest source)
        {
            return source.ToGetResponse();
        }
        private static DeleteTelbezoClassificationRequest ToDeleteRequest(AddTelbezoClassificationRequest source)
        {
            return source.ToDeleteRequest();
        }

        /// <summary>
        /// The Add response, the Get request and the Delete response are matched only by the
        /// target-port descriptor below, so no field here exposes rules on any of them.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]{
                    new MessageConverter <AddTelbezoClassificationResponse,GetTelbezoClassificationRequest>("To TELBEZO Get Classification Request", 0x11c, ToGetRequest),
                    new MessageConverter <AddTelbezoClassificationResponse,DeleteTelbezoClassificationResponse>("To TELBEZO Delete Classification Response", 0x137, ToDeleteResponse),
               };
            }
        }
        private static GetTelbezoClassificationRequest ToGetRequest(AddTelbezoClassificationResponse source)
        {
            return source.ToGetRequest();
        }
        private static DeleteTelbezoClassificationResponse ToDeleteResponse(AddTelbezoClassificationResponse source)
        {
            return source.ToDeleteResponse();
        }

        /// <summary>
        /// Listed in the order port, count, rules; the count descriptor is read-only and is also
        /// handed to the rules list info as its count field.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new TargetPortIDFieldDescriptor(),
                new RulesCountResponseFieldDescriptor(),
                new RulesResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// The port is the one field that all six classification message types share through the
        /// port descriptor below.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new TargetPortIDFieldDescriptor(),
            };
        }
        /// <summary>
        /// Same three fields as GetAllFields: the request carries the whole rule set.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new TargetPortIDFieldDescriptor(),
                new RulesCountResponseFieldDescriptor(),
                new RulesResponseFieldDescriptor(),
            };
        }
        /// <summary>
        /// Only the port is listed for the response, so no rules or count are exposed on it.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                 new TargetPortIDFieldDescriptor(),
            };
        }

        #region Field Declaration
        /// <summary>
        /// Matches Get, Add and Delete classification requests and responses, all six types, in
        /// that order.
        /// </summary>
        private class TargetPortIDFieldDescriptor : FieldDescriptor<TelbezoOnuPortLabel>
        {
            public override string ShortName { get { return "TargetPort"; } }
            public override string LongName { get { return "Target Port"; } }
            public override string Description { get { return "Target ONU port"; } }

            public override TelbezoOnuPortLabel GetValue(object parent)
            {
                // A null parent fails here with ArgumentNullException, so every later check sees a
                // non-null parent.
                if (parent == null) throw new System.ArgumentNullException("parent");
                // IsAssignableFrom also accepts subclasses, and the first match returns. For
                // example, a GetTelbezoClassificationRequest returns its TargetPort here, and a
                // parent of any unlisted type falls through all six checks to the
                // ArgumentException.
                if (parent != null && typeof(GetTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) return ((GetTelbezoClassificationRequest)parent).TargetPort;
                if (parent != null && typeof(GetTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoClassificationResponse)parent).TargetPort;
                if (parent != null && typeof(AddTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) return ((AddTelbezoClassificationRequest)parent).TargetPort;
                if (parent != null && typeof(AddTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) return ((AddTelbezoClassificationResponse)parent).TargetPort;
                if (parent != null && typeof(DeleteTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) return ((DeleteTelbezoClassificationRequest)parent).TargetPort;
                if (parent != null && typeof(DeleteTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) return ((DeleteTelbezoClassificationResponse)parent).TargetPort;
                // Reached for any non-null parent outside the six listed types.
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Uses the same type order as GetValue and returns right after the first matching
            /// assignment.
            /// </summary>
            public override void SetValue(object parent, TelbezoOnuPortLabel value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent != null && typeof(GetTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { ((GetTelbezoClassificationRequest)parent).TargetPort = value; return; }
                if (parent != null && typeof(GetTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoClassificationResponse)parent).TargetPort = value; return; }
                if (parent != null && typeof(AddTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { ((AddTelbezoClassificationRequest)parent).TargetPort = value; return; }
                if (parent != null && typeof(AddTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) { ((AddTelbezoClassificationResponse)parent).TargetPort = value; return; }
                if (parent != null && typeof(DeleteTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { ((DeleteTelbezoClassificationRequest)parent).TargetPort = value; return; }
                if (parent != null && typeof(DeleteTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) { ((DeleteTelbezoClassificationResponse)parent).TargetPort = value; return; }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Reads the count as a byte from the message's own RulesCount property, so the value is
        /// always between 0 and 255.
        /// </summary>
        private class RulesCountResponseFieldDescriptor : FieldDescriptor<byte>
        {
            public override string ShortName { get { return "RulesCount"; } }
            public override string LongName { get { return "Rules Count"; } }
            public override string Description { get { return "Number of elements in Rules"; } }

            /// <summary>
            /// Read-only, and no SetValue override is given; the count can change only through the
            /// message object itself.
            /// </summary>
            public override bool CanSetValue { get { return false; } }

            public override byte GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                // Only the three types that carry rules are accepted. An Add or Delete response,
                // or a Get request, falls through to the ArgumentException.
                if (parent != null && typeof(GetTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoClassificationResponse)parent).RulesCount;
                if (parent != null && typeof(AddTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) return ((AddTelbezoClassificationRequest)parent).RulesCount;
                if (parent != null && typeof(DeleteTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) return ((DeleteTelbezoClassificationRequest)parent).RulesCount;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the bounded rule list on the three message types that carry rules; the list info
        /// hands back RulesCount as the list's count field.
        /// </summary>
        private class RulesResponseFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuClassifRule>>
        {
            public override string ShortName { get { return "Rules"; } }
            public override string LongName { get { return "Rules"; } }
            public override string Description { get { return "Classification rules"; } }
            /// <summary>
            /// Builds a new count descriptor on each call and passes it as the third argument; the
            /// other three arguments are null.
            /// </summary>
            public override IListFieldInfo GetListInfo(){ return new ListFieldInfo<TelbezoOnuClassifRule>(null, null, new RulesCountResponseFieldDescriptor(), null); }

            /// <summary>
            /// Accepts the same three types as the count descriptor, in the same order, so any
            /// parent that has Rules also has RulesCount.
            /// </summary>
            public override BoundedList<TelbezoOnuClassifRule> GetValue(object parent)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent != null && typeof(GetTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) return ((GetTelbezoClassificationResponse)parent).Rules;
                if (parent != null && typeof(AddTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) return ((AddTelbezoClassificationRequest)parent).Rules;
                if (parent != null && typeof(DeleteTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) return ((DeleteTelbezoClassificationRequest)parent).Rules;
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Replaces the whole list on the message; this descriptor never writes RulesCount
            /// itself.
            /// </summary>
            public override void SetValue(object parent, BoundedList<TelbezoOnuClassifRule> value)
            {
                if (parent == null) throw new System.ArgumentNullException("parent");
                if (parent != null && typeof(GetTelbezoClassificationResponse).IsAssignableFrom(parent.GetType())) { ((GetTelbezoClassificationResponse)parent).Rules = value; return; }
                if (parent != null && typeof(AddTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { ((AddTelbezoClassificationRequest)parent).Rules = value; return; }
                if (parent != null && typeof(DeleteTelbezoClassificationRequest).IsAssignableFrom(parent.GetType())) { ((DeleteTelbezoClassificationRequest)parent).Rules = value; return; }
                throw new System.ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion
    }
}
