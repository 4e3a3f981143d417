/*
 * Describes message 373 to the message framework: its request and response types, display names,
 * description and alarm category. It also supplies converters that turn this message into the
 * message 374 types, and one field descriptor per data member. Target and Stat are ID fields and
 * have accessors for both the request base and the response base. Info and AdditionalInfo have
 * accessors only for the response base. Both converters delegate to instance methods on the
 * message classes. Each property and method here builds new arrays and new descriptor objects on
 * every call.
 */
using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    class GetStatisticAlarmInfoDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passes in the request and response types, message ID 373, the name, the display name,
        /// the description and the category.
        /// </summary>
        public GetStatisticAlarmInfoDescriptor()
            : base(
                typeof(GetStatisticAlarmInfoRequest),
                typeof(GetStatisticAlarmInfoResponse),
                373,
                "GetStatisticAlarmInfo",
                "Get Statistic Alarm Info",
                "Manage parameters for a particular statistic alarm",
                Categories.Alarms
            )
        {}


        /// <summary>
        /// A request of this message can be converted into a message 374 response; ToSetResponse
        /// copies only the Target and Stat ID fields.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetStatisticAlarmInfoRequest, SetStatisticAlarmInfoResponse>("Set Statistic Alarm Info Response", 374,
                        ToSetResponse),
                };
            }
        }
        /// <summary>
        /// A received response can be converted into a message 374 request carrying all four
        /// fields, so the values just read can be sent back as a write.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
                    new MessageConverter<GetStatisticAlarmInfoResponse, SetStatisticAlarmInfoRequest>("Set Statistic Alarm Info Request", 374,
                        ToSetRequest),
                };
            }
        }
    
        /// <summary>
        /// Static wrappers let the converter take a plain delegate while the copying stays in the
        /// message classes.
        /// </summary>
        private static SetStatisticAlarmInfoResponse ToSetResponse(GetStatisticAlarmInfoRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetStatisticAlarmInfoRequest ToSetRequest(GetStatisticAlarmInfoResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Lists every field: the two ID fields and then the two response-only fields, in the same
        /// order that the response's Pack writes them.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new
                    GetStatisticAlarmInfo_IDField_TargetFieldDescriptor(),
                new
                    GetStatisticAlarmInfo_IDField_StatFieldDescriptor(),
                new
                    GetStatisticAlarmInfo_Response_InfoFieldDescriptor(),
                new
                    GetStatisticAlarmInfo_Response_AdditionalInfoFieldDescriptor(),
            };
        }
        /// <summary>
        /// Target and Stat are the fields that SendResult compares between the request sent and the
        /// response received.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new
                    GetStatisticAlarmInfo_IDField_TargetFieldDescriptor(),
                new
                    GetStatisticAlarmInfo_IDField_StatFieldDescriptor(),
            };
        }
        /// <summary>
        /// The request carries only the ID fields and no data fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new
                    GetStatisticAlarmInfo_IDField_TargetFieldDescriptor(),
                new
                    GetStatisticAlarmInfo_IDField_StatFieldDescriptor(),
            };
        }
        /// <summary>
        /// The response echoes the ID fields and then adds Info and AdditionalInfo, so this matches
        /// GetAllFields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new
                    GetStatisticAlarmInfo_IDField_TargetFieldDescriptor(),
                new
                    GetStatisticAlarmInfo_IDField_StatFieldDescriptor(),
                new
                    GetStatisticAlarmInfo_Response_InfoFieldDescriptor(),
                new
                    GetStatisticAlarmInfo_Response_AdditionalInfoFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Target appears in both the request and the response, so this descriptor gives overloads for
    /// each base class.
    /// </summary>
    class GetStatisticAlarmInfo_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabelBase, GetStatisticAlarmInfoRequestBase, GetStatisticAlarmInfoResponseBase>
    {
        public GetStatisticAlarmInfo_IDField_TargetFieldDescriptor()
            : base("Target", "Target", "Target device")
        {
        }

        public override TaggedLabelBase GetValue(GetStatisticAlarmInfoRequestBase parent)
        {
            return parent.Target;
        }
        public override void SetValue(GetStatisticAlarmInfoRequestBase parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }
    
        public override TaggedLabelBase GetValue(GetStatisticAlarmInfoResponseBase parent)
        {
            return parent.Target;
        }
        public override void SetValue(GetStatisticAlarmInfoResponseBase parent, TaggedLabelBase value)
        {
            parent.Target = value;
        }
    }

    /// <summary>
    /// Stat uses the same two-sided pattern as Target, with overloads for both bases.
    /// </summary>
    class GetStatisticAlarmInfo_IDField_StatFieldDescriptor : FieldDescriptor<StatId, GetStatisticAlarmInfoRequestBase, GetStatisticAlarmInfoResponseBase>
    {
        public GetStatisticAlarmInfo_IDField_StatFieldDescriptor()
            : base("Stat", "Stat", "Statistic ID")
        {
        }

        public override StatId GetValue(GetStatisticAlarmInfoRequestBase parent)
        {
            return parent.Stat;
        }
        public override void SetValue(GetStatisticAlarmInfoRequestBase parent, StatId value)
        {
            parent.Stat = value;
        }
    
        public override StatId GetValue(GetStatisticAlarmInfoResponseBase parent)
        {
            return parent.Stat;
        }
        public override void SetValue(GetStatisticAlarmInfoResponseBase parent, StatId value)
        {
            parent.Stat = value;
        }
    }

    /// <summary>
    /// Info exists only on the response, so this descriptor takes a single parent type.
    /// </summary>
    class GetStatisticAlarmInfo_Response_InfoFieldDescriptor : FieldDescriptor<StatisticAlarmInfoBase, GetStatisticAlarmInfoResponseBase>
    {
        public GetStatisticAlarmInfo_Response_InfoFieldDescriptor()
            : base("Info", "Info", "Statstic information")
        {
        }

        public override StatisticAlarmInfoBase GetValue(GetStatisticAlarmInfoResponseBase parent)
        {
            return parent.Info;
        }
        public override void SetValue(GetStatisticAlarmInfoResponseBase parent, StatisticAlarmInfoBase value)
        {
            parent.Info = value;
        }
    }

    /// <summary>
    /// AdditionalInfo is a list field, so this descriptor also supplies list metadata through
    /// GetListInfo.
    /// </summary>
    class GetStatisticAlarmInfo_Response_AdditionalInfoFieldDescriptor : FieldDescriptor<BoundedList<StatisticAlarmAdditionalInfoBase>, GetStatisticAlarmInfoResponseBase>
    {
        public GetStatisticAlarmInfo_Response_AdditionalInfoFieldDescriptor()
            : base("AdditionalInfo", "Additional Info", "Additional information")
        {
        }

        /// <summary>
        /// Builds the list metadata for the StatisticAlarmAdditionalInfoBase entries with all four
        /// constructor arguments set to null.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<StatisticAlarmAdditionalInfoBase>(
                null,
                null,
                null,
                null
            );
        }

        public override BoundedList<StatisticAlarmAdditionalInfoBase> GetValue(GetStatisticAlarmInfoResponseBase parent)
        {
            return parent.AdditionalInfo;
        }
        /// <summary>
        /// Assigns through the AdditionalInfo property. That setter throws on null and throws when
        /// the new list's MinimumEntries or MaximumEntries differ from the current list's.
        /// </summary>
        public override void SetValue(GetStatisticAlarmInfoResponseBase parent, BoundedList<StatisticAlarmAdditionalInfoBase> value)
        {
            parent.AdditionalInfo = value;
        }
    }
}
