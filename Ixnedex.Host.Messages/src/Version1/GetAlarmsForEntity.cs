/*
 * Registers message 0x3E in the Alarms category. Its request sends one Entity label, and its
 * response returns a counted list of AlarmForOneEntity entries. No converters are offered, so
 * there is no other message for this one to convert into. The field descriptors expose Entity for
 * reading and writing, the count as read-only, and the list together with a link to that count
 * field.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Version1.Structures;

    internal class GetAlarmsForEntityDescriptor : MessageDescriptor
    {
        public GetAlarmsForEntityDescriptor()
            : base(
                typeof(GetAlarmsForEntityRequest),
                typeof(GetAlarmsForEntityResponse),
                0x3E,
                "GetAlarmsForEntity",
                "Get Alarms For Entity",
                "Get all active alarms form some entity in the network",
                Categories.Alarms)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // An empty array rather than null, so callers can enumerate it without a null
                // check.
                var list = new IMessageConverter[0];
                return list;
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                var list = new IMessageConverter[0];
                return list;
            }
        }


        /// <summary>
        /// Request field first, then the two response fields: the order of GetRequestFields
        /// followed by GetResponseFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            var list = new IFieldDescriptor[3];
            list[0] = new GetAlarmsForEntity_Request_EntityFieldDescriptor();
            list[1] = new GetAlarmsForEntity_Response_PerEntityCountFieldDescriptor();
            list[2] = new GetAlarmsForEntity_Response_PerEntityFieldDescriptor();
            return list;
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            var list = new IFieldDescriptor[1];
            list[0] = new GetAlarmsForEntity_Request_EntityFieldDescriptor();
            return list;
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            var list = new IFieldDescriptor[2];
            list[0] = new GetAlarmsForEntity_Response_PerEntityCountFieldDescriptor();
            list[1] = new GetAlarmsForEntity_Response_PerEntityFieldDescriptor();
            return list;
        }
    }

    /// <summary>
    /// Typed as TaggedLabelBase, so any label subclass can be read or assigned.
    /// </summary>
    internal class GetAlarmsForEntity_Request_EntityFieldDescriptor : FieldDescriptor<TaggedLabelBase, GetAlarmsForEntityRequest>
    {
        public GetAlarmsForEntity_Request_EntityFieldDescriptor()
            : base("Entity", "Entity", "The entity to check against")
        {
        }

        public override TaggedLabelBase GetValue(GetAlarmsForEntityRequest parent)
        {
            return parent.Entity;
        }

        public override void SetValue(GetAlarmsForEntityRequest parent, TaggedLabelBase value)
        {
            parent.Entity = value;
        }
    }

    internal class GetAlarmsForEntity_Response_PerEntityCountFieldDescriptor : FieldDescriptor<byte, GetAlarmsForEntityResponse>
    {
        public GetAlarmsForEntity_Response_PerEntityCountFieldDescriptor()
            : base("PerEntityCount", "Per Entity Count", "Number of elements in Per Entity")
        {
        }

        /// <summary>
        /// The count cannot be set through this descriptor, which is why it overrides only
        /// GetValue.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(GetAlarmsForEntityResponse parent)
        {
            return parent.PerEntityCount;
        }
    }

    internal class GetAlarmsForEntity_Response_PerEntityFieldDescriptor : FieldDescriptor<BoundedList<AlarmForOneEntity>, GetAlarmsForEntityResponse>
    {
        public GetAlarmsForEntity_Response_PerEntityFieldDescriptor()
            : base("PerEntity", "Per Entity", "Who the alarm was reported against")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Links the list to its count descriptor, so tools treat that field as the list's
            // length; the other three arguments are left null.
            return new ListFieldInfo<AlarmForOneEntity>(null, null, new GetAlarmsForEntity_Response_PerEntityCountFieldDescriptor(), null);
        }

        public override BoundedList<AlarmForOneEntity> GetValue(GetAlarmsForEntityResponse parent)
        {
            return parent.PerEntity;
        }

        public override void SetValue(GetAlarmsForEntityResponse parent, BoundedList<AlarmForOneEntity> value)
        {
            parent.PerEntity = value;
        }
    }
}
