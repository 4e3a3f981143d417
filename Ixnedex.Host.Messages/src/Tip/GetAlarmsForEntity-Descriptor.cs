/*
 * Describes message 0x174 to the message framework. The descriptor names the request and response
 * types and the ID, and lists which field descriptors apply to the request, the response and the
 * ID. Each field descriptor reads or writes one property of GetAlarmsForEntityRequest or
 * GetAlarmsForEntityResponse, so the framework can reach Entity, PerEntityCount and PerEntity
 * without knowing those classes. The per-entity list descriptor refers to the count descriptor,
 * which ties the list to its element count.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// The ID passed to the base, 0x174, matches the MessageID that both message classes return, so
    /// all three must change together.
    /// </summary>
    class GetAlarmsForEntityDescriptor : MessageDescriptor
    {
        public GetAlarmsForEntityDescriptor()
            : base(typeof(GetAlarmsForEntityRequest), typeof(GetAlarmsForEntityResponse), 0x174,
                       "GetAlarmsForEntity", "Get Alarms For Entity",
                       "Get all active alarms form some entity in the network", Ixnedex.Host.Messages.Tip.Categories.Alarms)
        { }

        #region MessageDescriptor overrides

        /// <summary>
        /// Both converter lists are empty, so neither direction offers any converters.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] {}; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] {}; }
        }

        /// <summary>
        /// Entity appears once although it is carried in both the request and the response, because
        /// one descriptor handles both parent types.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetAlarmsForEntity_IDField_EntityFieldDescriptor(),
                new GetAlarmsForEntity_Response_PerEntityCountFieldDescriptor(),
                new GetAlarmsForEntity_Response_PerEntityFieldDescriptor()
            };
        }

        /// <summary>
        /// Entity is the only ID field, and SendResult checks it for equality between the request
        /// and the response after a successful send.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
                new GetAlarmsForEntity_IDField_EntityFieldDescriptor()};
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new GetAlarmsForEntity_IDField_EntityFieldDescriptor()};
        }

        /// <summary>
        /// Response fields are listed as Entity, then the count, then the list, which is the same
        /// order in which GetAlarmsForEntityResponse packs them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetAlarmsForEntity_IDField_EntityFieldDescriptor(),
                new GetAlarmsForEntity_Response_PerEntityCountFieldDescriptor(),
                new GetAlarmsForEntity_Response_PerEntityFieldDescriptor()};
        }
        #endregion
    }

    #region Field descriptor classes

    /// <summary>
    /// Implements get and set for both the request and the response, since each of them carries
    /// Entity.
    /// </summary>
    class GetAlarmsForEntity_IDField_EntityFieldDescriptor : FieldDescriptor<TaggedLabelBase, GetAlarmsForEntityRequest, GetAlarmsForEntityResponse>
    {
        public GetAlarmsForEntity_IDField_EntityFieldDescriptor()
            : base("Entity", "Entity", "The entity to check against")
        { }

        #region FieldDescriptor<TaggedLabelBase, GetAlarmsForEntityRequest> overrides

        public override TaggedLabelBase GetValue(GetAlarmsForEntityRequest parent)
        {
            return parent.Entity;
        }

        public override void SetValue(GetAlarmsForEntityRequest parent, TaggedLabelBase value)
        {
            parent.Entity = value;
        }
        #endregion
        #region FieldDescriptor<TaggedLabelBase, GetAlarmsForEntityResponse> overrides

        public override TaggedLabelBase GetValue(GetAlarmsForEntityResponse parent)
        {
            return parent.Entity;
        }

        public override void SetValue(GetAlarmsForEntityResponse parent, TaggedLabelBase value)
        {
            parent.Entity = value;
        }
        #endregion
    }

    /// <summary>
    /// Only the response type is given, because the count exists only on the response.
    /// </summary>
    class GetAlarmsForEntity_Response_PerEntityCountFieldDescriptor : FieldDescriptor<uint, GetAlarmsForEntityResponse>
    {
        public GetAlarmsForEntity_Response_PerEntityCountFieldDescriptor()
            : base("PerEntityCount", "Per Entity Count", "Number of elements in Per Entity")
        { }

        #region FieldDescriptor<uint, GetAlarmsForEntityResponse> overrides

        /// <summary>
        /// The count is derived from PerEntity.Count and the response property has no setter, so
        /// this field is read-only.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }
        public override uint GetValue(GetAlarmsForEntityResponse parent)
        {
            return parent.PerEntityCount;
        }
        #endregion
    }

    class GetAlarmsForEntity_Response_PerEntityFieldDescriptor : FieldDescriptor<BoundedList<AlarmForOneEntity>, GetAlarmsForEntityResponse>
    {
        public GetAlarmsForEntity_Response_PerEntityFieldDescriptor()
            : base("PerEntity", "Per Entity", "Who the alarm was reported against")
        { }

        #region FieldDescriptor<BoundedList<AlarmForOneEntity>, GetAlarmsForEntityResponse> overrides

        public override IListFieldInfo  GetListInfo()
        {
            // Passing the count descriptor links the list to the field that reports its length,
            // and the other arguments are left null.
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
        #endregion
    }
    #endregion
}
