/*
 * Registers message 586 with the message framework by describing its types, names, category,
 * converters and fields. The converters wrap ToSetRequest and ToSetResponse, turning get messages
 * into their 587 set counterparts. Each field descriptor reads or writes one property on a request
 * or response object, so generic code can list, show and edit the message without knowing its
 * classes. TargetOnu is the key field and is shared by both directions. The remaining fields
 * belong to the response only, and ServicesCount is read-only and tied to the Services list.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Describes message 586, which reads one ONU's TELBEZO 2.1 service SLA; its converters link it to
    /// message 587 so a read result can be edited and sent back as a set.
    /// </summary>
    internal class GetTelbezo21ServiceSlaDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passes the request type, response type, ID 586, code name, two display strings and the
        /// Telbezo category to the base descriptor.
        /// </summary>
        public GetTelbezo21ServiceSlaDescriptor()
            : base(typeof(GetTelbezo21ServiceSlaRequest), typeof(GetTelbezo21ServiceSlaResponse), 
            (ushort)586, 
            "GetTelbezo21ServiceSla", 
            "Get TELBEZO 2.1 Service SLA", 
            "Get TELBEZO 2.1 Service SLA", Categories.Telbezo)
        {
        }

        /// <summary>
        /// Builds a new array and converter on each read. The converter turns a get request into a
        /// message-587 set response by calling ToSetResponse.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            { 
                return new IMessageConverter[]{ 
                    new MessageConverter<GetTelbezo21ServiceSlaRequest, SetTelbezo21ServiceSlaResponse>(
                        "Set TELBEZO 2.1 Service SLA Response", 
                        (ushort)587, 
                        ToSetResponse)}; 
            }
        }

        /// <summary>
        /// Lets a read result become a 587 set request, so fetched settings can be edited and sent
        /// back.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            { 
                return new IMessageConverter[]{ 
                    new MessageConverter<GetTelbezo21ServiceSlaResponse, SetTelbezo21ServiceSlaRequest>(
                        "Set TELBEZO 2.1 Service SLA Request", 
                        (ushort)587, 
                        ToSetRequest)}; 
            }
        }
        /// <summary>
        /// Static adapters with the shape the converter expects; each one forwards to the
        /// conversion method on the source message.
        /// </summary>
        private static SetTelbezo21ServiceSlaResponse ToSetResponse(GetTelbezo21ServiceSlaRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetTelbezo21ServiceSlaRequest ToSetRequest(GetTelbezo21ServiceSlaResponse source)
        {
            return source.ToSetRequest();
        }
        /// <summary>
        /// Lists the key field first and then every response field; this is the same set
        /// GetResponseFields returns.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezo21ServiceSla_IDField_TargetOnuFieldDescriptor(), 
                new GetTelbezo21ServiceSla_Response_OperServiceDbaFieldDescriptor(), 
                new GetTelbezo21ServiceSla_Response_SchemeFieldDescriptor(), 
                new GetTelbezo21ServiceSla_Response_PriorityFieldDescriptor(), 
                new GetTelbezo21ServiceSla_Response_CycleLengthFieldDescriptor(), 
                new GetTelbezo21ServiceSla_Response_ServicesCountFieldDescriptor(), 
                new GetTelbezo21ServiceSla_Response_ServicesFieldDescriptor()
            };
        }
        /// <summary>
        /// TargetOnu alone identifies which ONU's SLA a message refers to.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezo21ServiceSla_IDField_TargetOnuFieldDescriptor()
            };
        }
        /// <summary>
        /// The get request carries only the key; every other field arrives in the response.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezo21ServiceSla_IDField_TargetOnuFieldDescriptor()
            };
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new GetTelbezo21ServiceSla_IDField_TargetOnuFieldDescriptor(), 
                new GetTelbezo21ServiceSla_Response_OperServiceDbaFieldDescriptor(), 
                new GetTelbezo21ServiceSla_Response_SchemeFieldDescriptor(), 
                new GetTelbezo21ServiceSla_Response_PriorityFieldDescriptor(), 
                new GetTelbezo21ServiceSla_Response_CycleLengthFieldDescriptor(), 
                new GetTelbezo21ServiceSla_Response_ServicesCountFieldDescriptor(), 
                new GetTelbezo21ServiceSla_Response_ServicesFieldDescriptor()
            };
        }
    }

    /// <summary>
    /// Generic over both base types, so this one descriptor reads and writes TargetOnu on requests
    /// and responses alike.
    /// </summary>
    internal class GetTelbezo21ServiceSla_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezo21ServiceSlaRequestBase, GetTelbezo21ServiceSlaResponseBase>
    {
        public GetTelbezo21ServiceSla_IDField_TargetOnuFieldDescriptor()
            : base("TargetOnu", "Target ONU", "Target ONU MAC address") { }
        public override MacAddress GetValue(GetTelbezo21ServiceSlaRequestBase parent) { return parent.TargetOnu; }
        public override void SetValue(GetTelbezo21ServiceSlaRequestBase parent, MacAddress value) { parent.TargetOnu = value; }
        public override MacAddress GetValue(GetTelbezo21ServiceSlaResponseBase parent) { return parent.TargetOnu; }
        public override void SetValue(GetTelbezo21ServiceSlaResponseBase parent, MacAddress value) { parent.TargetOnu = value; }
    }
    internal class GetTelbezo21ServiceSla_Response_OperServiceDbaFieldDescriptor : FieldDescriptor<byte, GetTelbezo21ServiceSlaResponseBase>
    {
        public GetTelbezo21ServiceSla_Response_OperServiceDbaFieldDescriptor()
            : base("OperServiceDba", "Operation Of Service DBA", "Operation of Service DBA") { }
        public override byte GetValue(GetTelbezo21ServiceSlaResponseBase parent) { return parent.OperServiceDba; }
        public override void SetValue(GetTelbezo21ServiceSlaResponseBase parent, byte value) { parent.OperServiceDba = value; }
    }
    internal class GetTelbezo21ServiceSla_Response_SchemeFieldDescriptor : FieldDescriptor<Telbezo21OnuDbaSchedulingScheme, GetTelbezo21ServiceSlaResponseBase>
    {
        public GetTelbezo21ServiceSla_Response_SchemeFieldDescriptor()
            : base("Scheme", "Scheme", "Best effort scheduling scheme") { }
        public override Telbezo21OnuDbaSchedulingScheme GetValue(GetTelbezo21ServiceSlaResponseBase parent) { return parent.Scheme; }
        public override void SetValue(GetTelbezo21ServiceSlaResponseBase parent, Telbezo21OnuDbaSchedulingScheme value) { parent.Scheme = value; }
    }
    internal class GetTelbezo21ServiceSla_Response_PriorityFieldDescriptor : FieldDescriptor<byte, GetTelbezo21ServiceSlaResponseBase>
    {
        public GetTelbezo21ServiceSla_Response_PriorityFieldDescriptor()
            : base("Priority", "Priority", "High") { }
        public override byte GetValue(GetTelbezo21ServiceSlaResponseBase parent) { return parent.Priority; }
        public override void SetValue(GetTelbezo21ServiceSlaResponseBase parent, byte value) { parent.Priority = value; }
    }
    internal class GetTelbezo21ServiceSla_Response_CycleLengthFieldDescriptor : FieldDescriptor<uint, GetTelbezo21ServiceSlaResponseBase>
    {
        public GetTelbezo21ServiceSla_Response_CycleLengthFieldDescriptor()
            : base("CycleLength", "Cycle Length", "Cycle Length") { }
        public override uint GetValue(GetTelbezo21ServiceSlaResponseBase parent) { return parent.CycleLength; }
        public override void SetValue(GetTelbezo21ServiceSlaResponseBase parent, uint value) { parent.CycleLength = value; }
    }
    internal class GetTelbezo21ServiceSla_Response_ServicesCountFieldDescriptor : FieldDescriptor<byte, GetTelbezo21ServiceSlaResponseBase>
    {
        public GetTelbezo21ServiceSla_Response_ServicesCountFieldDescriptor()
            : base("ServicesCount", "Services Count", "Number of elements in Services") { }
        /// <summary>
        /// Reports the field as not settable and defines no SetValue, because the count comes from
        /// the length of Services.
        /// </summary>
        public override bool CanSetValue { get { return false; } }
        public override byte GetValue(GetTelbezo21ServiceSlaResponseBase parent) { return parent.ServicesCount; }
    }
    internal class GetTelbezo21ServiceSla_Response_ServicesFieldDescriptor : FieldDescriptor<BoundedList<Telbezo21OnuServiceSlaTable>, GetTelbezo21ServiceSlaResponseBase>
    {
        public GetTelbezo21ServiceSla_Response_ServicesFieldDescriptor()
            : base("Services", "Services", "Telbezo Onu SLA Table") { }
        public override IListFieldInfo GetListInfo()
        {
            // Links the list to the ServicesCount descriptor so its length has a matching count
            // field; the other three arguments are passed as null.
            return new ListFieldInfo<Telbezo21OnuServiceSlaTable>(null, null, new GetTelbezo21ServiceSla_Response_ServicesCountFieldDescriptor(), null);
        }
        public override BoundedList<Telbezo21OnuServiceSlaTable> GetValue(GetTelbezo21ServiceSlaResponseBase parent) { return parent.Services; }
        /// <summary>
        /// Replaces the whole list through the response's Services property rather than editing
        /// entries in place.
        /// </summary>
        public override void SetValue(GetTelbezo21ServiceSlaResponseBase parent, BoundedList<Telbezo21OnuServiceSlaTable> value) { parent.Services = value; }
    }
}
