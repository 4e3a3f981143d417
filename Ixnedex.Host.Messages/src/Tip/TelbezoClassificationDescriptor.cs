/*
 * Describes message 284 for code that works with messages through descriptors, listing which
 * fields each side carries and how to turn one message into another. The converters delegate to
 * the message classes' own conversion methods. A get request becomes an add (285) or delete (311)
 * response, and a get response becomes an add or delete request. Three field descriptor classes
 * give typed get and set access to TargetPort, RulesCount and Rules on the base message types.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get ONU TELBEZO Classification Descriptor
    /// </summary>
    internal class GetTelbezoClassificationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registers request and response types under message ID 284 in the Telbezo category for tools
        /// that list messages.
        /// </summary>
        public GetTelbezoClassificationDescriptor()
            :base(
                typeof(GetTelbezoClassificationRequest),
                typeof(GetTelbezoClassificationResponse),
                284,
                "GetTelbezoClassification",
                "TELBEZO Get Classification",
                "Manage ONU TELBEZO classification per port",
                Categories.Telbezo
            )
        {}

        public override IEnumerable<IMessageConverter> RequestConverters { get {
            // Each converter records the target's display name and message ID (285 for add, 311
            // for delete) and delegates to a static helper below.
            return new IMessageConverter[] {
                new MessageConverter<
                    GetTelbezoClassificationRequest,
                    AddTelbezoClassificationResponse>(
                        "TELBEZO Add Classification Response",
                        285,
                        ToAddResponse),
                new MessageConverter<
                    GetTelbezoClassificationRequest,
                    DeleteTelbezoClassificationResponse>(
                        "TELBEZO Delete Classification Response",
                        311,
                        ToDeleteResponse)
            };
        }}

        public override IEnumerable<IMessageConverter> ResponseConverters { get {
            // The response-side converters carry both the port and the rules into the new request,
            // while the request-side converters carry only the port.
            return new IMessageConverter[] {
                new MessageConverter<
                    GetTelbezoClassificationResponse,
                    AddTelbezoClassificationRequest>(
                        "TELBEZO Add Classification Request",
                        285,
                        ToAddRequest),
                new MessageConverter<
                    GetTelbezoClassificationResponse,
                    DeleteTelbezoClassificationRequest>(
                        "TELBEZO Delete Classification Request",
                        311,
                        ToDeleteRequest)
            };
        }}

        /// <summary>
        /// These static wrappers supply the converters with delegates matching their source and
        /// target types; the copying itself happens in the message classes.
        /// </summary>
        private static AddTelbezoClassificationResponse ToAddResponse(GetTelbezoClassificationRequest source)
        {
            return source.ToAddResponse();
        }

        private static DeleteTelbezoClassificationResponse ToDeleteResponse(GetTelbezoClassificationRequest source)
        {
            return source.ToDeleteResponse();
        }

        private static AddTelbezoClassificationRequest ToAddRequest(GetTelbezoClassificationResponse source)
        {
            return source.ToAddRequest();
        }

        private static DeleteTelbezoClassificationRequest ToDeleteRequest(GetTelbezoClassificationResponse source)
        {
            return source.ToDeleteRequest();
        }

        /// <summary>
        /// TargetPort appears in all four field lists, since it sits on both sides, while
        /// RulesCount and Rules appear only for the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezoClassification_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoClassification_Response_RulesCountFieldDescriptor(),
                new GetTelbezoClassification_Response_RulesFieldDescriptor(),
            };
        }

        /// <summary>
        /// TargetPort is the only ID field, which agrees with the port equality check in
        /// GetTelbezoClassificationRequest.SendResult.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezoClassification_IDField_TargetPortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezoClassification_IDField_TargetPortFieldDescriptor(),
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]{
                new GetTelbezoClassification_IDField_TargetPortFieldDescriptor(),
                new GetTelbezoClassification_Response_RulesCountFieldDescriptor(),
                new GetTelbezoClassification_Response_RulesFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// IDField Descpriptor for TargetPort
    /// </summary>
    class GetTelbezoClassification_IDField_TargetPortFieldDescriptor : FieldDescriptor<
        TelbezoOnuPortLabelBase,
        GetTelbezoClassificationRequestBase,
        GetTelbezoClassificationResponseBase>
    {
        /// <summary>
        /// One descriptor serves both the request and the response base types, so it covers the ID
        /// field on either side.
        /// </summary>
        public GetTelbezoClassification_IDField_TargetPortFieldDescriptor()
            :base(
                "TargetPort",
                "Target Port",
                "Target ONU port")
        {}
        
        /// <summary>
        /// Get and set go straight to the property, so any checks are those made by the message
        /// base types.
        /// </summary>
        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoClassificationRequestBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoClassificationRequestBase parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }

        public override TelbezoOnuPortLabelBase GetValue(GetTelbezoClassificationResponseBase parent)
        {
            return parent.TargetPort;
        }

        public override void SetValue(GetTelbezoClassificationResponseBase parent, TelbezoOnuPortLabelBase value)
        {
            parent.TargetPort = value;
        }
    }

    /// <summary>
    /// Field Descpriptor for RulesCount
    /// </summary>
    class GetTelbezoClassification_Response_RulesCountFieldDescriptor : FieldDescriptor<
        byte,
        GetTelbezoClassificationResponseBase>
    {
        public GetTelbezoClassification_Response_RulesCountFieldDescriptor()
            :base(
                "RulesCount",
                "Rules Count",
                "Number of elements in Rules")
        {}

        /// <summary>
        /// Reports false and has no SetValue override, so callers change Rules instead of setting
        /// this count.
        /// </summary>
        public override bool CanSetValue { get { return false; } }

        public override byte GetValue(GetTelbezoClassificationResponseBase parent)
        {
            return parent.RulesCount;
        }
    }

    /// <summary>
    /// Field Descpriptor for Rules
    /// </summary>
    class GetTelbezoClassification_Response_RulesFieldDescriptor : FieldDescriptor<
        BoundedList<TelbezoOnuClassifRule>,
        GetTelbezoClassificationResponseBase>
    {
        public GetTelbezoClassification_Response_RulesFieldDescriptor()
            :base(
                "Rules",
                "Rules",
                "Classification rules")
        {}

		/// <summary>
		/// The RulesCount descriptor is supplied as the list's count field, linking Rules to the
		/// field that reports its length.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<TelbezoOnuClassifRule>(
				null,
				null,
				new GetTelbezoClassification_Response_RulesCountFieldDescriptor());
		}

        public override BoundedList<TelbezoOnuClassifRule> GetValue(GetTelbezoClassificationResponseBase parent)
        {
            return parent.Rules;
        }

        /// <summary>
        /// Assignment goes through the response's Rules property, so any checks that setter makes
        /// apply here too.
        /// </summary>
        public override void SetValue(GetTelbezoClassificationResponseBase parent, BoundedList<TelbezoOnuClassifRule> value)
        {
            parent.Rules = value;
        }
    }
}
