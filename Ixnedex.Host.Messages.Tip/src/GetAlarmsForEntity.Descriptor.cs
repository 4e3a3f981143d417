/*
 * Describes the get-alarms-for-entity message to the message framework. It pairs
 * GetAlarmsForEntityRequest with GetAlarmsForEntityResponse under message ID 0x174 and lists the
 * fields each side carries. The nested field descriptors give typed get and set access to those
 * fields on a message passed in as a plain object. They pick the branch by the object's runtime
 * type and throw ArgumentException for any other type. Entity appears in both messages and is the
 * only ID field, while the count and the list belong to the response alone. No converters are
 * declared in either direction.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetAlarmsForEntityDescriptor : MessageDescriptor
    {
        public override Type RequestType { get { return typeof(GetAlarmsForEntityRequest); } }
        public override Type ResponseType { get { return typeof(GetAlarmsForEntityResponse); } }

        /// <summary>
        /// Must agree with the IMessagePart.MessageID that both GetAlarmsForEntityRequest and
        /// GetAlarmsForEntityResponse return, which is 0x174.
        /// </summary>
        public override ushort MessageID { get { return 0x174; } }
        public override string ShortName { get { return "GetAlarmsForEntity"; } }
        public override string LongName { get { return "Get Alarms For Entity"; } }
        public override string Description { get { return "Get all active alarms form some entity in the network"; } }
        public override ICategory Category { get { return Categories.Alarms; } }

        /// <summary>
        /// Both converter lists are empty, so this message offers no conversion into any other
        /// message type.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                };
            }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new EntityIDFieldDescriptor(),
                new PerEntityCountResponseFieldDescriptor(),
                new PerEntityResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Entity is the field the request sends and the response must echo back;
        /// GetAlarmsForEntityRequest.SendResult throws IDFieldMismatchException when the two
        /// differ.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new EntityIDFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new EntityIDFieldDescriptor(),
            };
        }

        /// <summary>
        /// The response repeats Entity ahead of the count and the list, the same order in which
        /// GetAlarmsForEntityResponse.Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new EntityIDFieldDescriptor(),
                new PerEntityCountResponseFieldDescriptor(),
                new PerEntityResponseFieldDescriptor(),
            };
        }

        /// <summary>
        /// Reads and writes Entity on either message type, so one descriptor class serves both the
        /// request and the response field lists.
        /// </summary>
        private sealed class EntityIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName { get { return "Entity"; } }
            public override string LongName { get { return "Entity"; } }
            public override string Description { get { return "The entity to check against"; } }

            public override TaggedLabelBase GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetAlarmsForEntityRequest)
                {
                    return ((GetAlarmsForEntityRequest)parent).Entity;
                }

                if (parent is GetAlarmsForEntityResponse)
                {
                    return ((GetAlarmsForEntityResponse)parent).Entity;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// A null value reaches the Entity property setter, which throws ArgumentNullException;
            /// the checks here cover only the parent argument.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetAlarmsForEntityRequest)
                {
                    ((GetAlarmsForEntityRequest)parent).Entity = value;
                    return;
                }

                if (parent is GetAlarmsForEntityResponse)
                {
                    ((GetAlarmsForEntityResponse)parent).Entity = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Read-only: CanSetValue is false and no SetValue is overridden, because the response
        /// derives the count from PerEntity.Count instead of storing it.
        /// </summary>
        private sealed class PerEntityCountResponseFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName { get { return "PerEntityCount"; } }
            public override string LongName { get { return "Per Entity Count"; } }
            public override string Description { get { return "Number of elements in Per Entity"; } }

            public override bool CanSetValue { get { return false; } }

            /// <summary>
            /// Only the response carries this field, so passing a request throws ArgumentException.
            /// For a response that holds three alarms, the value returned is 3.
            /// </summary>
            public override uint GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetAlarmsForEntityResponse)
                {
                    return ((GetAlarmsForEntityResponse)parent).PerEntityCount;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Exposes the response's alarm list as a whole. Replacing it goes through the PerEntity
        /// setter, which rejects a list whose MinimumEntries or MaximumEntries differ from those of
        /// the current list.
        /// </summary>
        private sealed class PerEntityResponseFieldDescriptor : FieldDescriptor<BoundedList<AlarmForOneEntity>>
        {
            public override string ShortName { get { return "PerEntity"; } }
            public override string LongName { get { return "Per Entity"; } }
            public override string Description { get { return "Who the alarm was reported against"; } }

            /// <summary>
            /// Returns list metadata for AlarmForOneEntity elements, and builds a new instance on
            /// each call.
            /// </summary>
            public override IListFieldInfo GetListInfo() { return new ListFieldInfo<AlarmForOneEntity>(null, null, new PerEntityResponseFieldDescriptor(), null); }

            public override BoundedList<AlarmForOneEntity> GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetAlarmsForEntityResponse)
                {
                    return ((GetAlarmsForEntityResponse)parent).PerEntity;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// The PerEntity setter rejects a null value with ArgumentNullException and a list with
            /// different bounds with ArgumentException.
            /// </summary>
            public override void SetValue(object parent, BoundedList<AlarmForOneEntity> value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is GetAlarmsForEntityResponse)
                {
                    ((GetAlarmsForEntityResponse)parent).PerEntity = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
