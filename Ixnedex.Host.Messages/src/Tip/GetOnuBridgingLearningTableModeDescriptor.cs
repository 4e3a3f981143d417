/*
 * Describes message 682 to the message framework: its request and response types, display names,
 * category and the fields each side carries. Port is the identifying field. It appears in both the
 * request and the response and is read and written through the shared base classes.
 * LearningTableMode belongs to the response only. Two converters link this Get message to the Set
 * message 683, turning a Get request into a Set response and a Get response into a Set request.
 */
namespace Ixnedex.Host.Messages.Tip
{
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Tip.Structures;
	using Utilities;
	
	
	
	internal class GetOnuBridgingLearningTableModeDescriptor : MessageDescriptor
	{
		
		public GetOnuBridgingLearningTableModeDescriptor() : 
				base(typeof(GetOnuBridgingLearningTableModeRequest), typeof(GetOnuBridgingLearningTableModeResponse), 682, "GetOnuBridgingLearningTableMode", "Get ONU Bridging Learning Table Mode", "Onu bridging mode", Categories.Classification)
		{
		}
		
		public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A Get request holds only Port, so the Set response built from it carries a
				// cloned Port and nothing else.
				return new IMessageConverter[] {
						new MessageConverter<GetOnuBridgingLearningTableModeRequest, SetOnuBridgingLearningTableModeResponse>("Set ONU Bridging Learning Table Mode Response", 683, new MessagePartConverter<GetOnuBridgingLearningTableModeRequest, SetOnuBridgingLearningTableModeResponse>(ToSetResponse))};
			}
		}
		
		public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The Set request built here carries a cloned Port and the LearningTableMode
				// copied from the response, so a value just read can be sent back as a Set.
				return new IMessageConverter[] {
						new MessageConverter<GetOnuBridgingLearningTableModeResponse, SetOnuBridgingLearningTableModeRequest>("Set ONU Bridging Learning Table Mode Request", 683, new MessagePartConverter<GetOnuBridgingLearningTableModeResponse, SetOnuBridgingLearningTableModeRequest>(ToSetRequest))};
			}
		}
		
		/// <summary>
		/// These static wrappers adapt the instance conversion methods to the MessagePartConverter
		/// delegate signature.
		/// </summary>
		private static SetOnuBridgingLearningTableModeResponse ToSetResponse(GetOnuBridgingLearningTableModeRequest source)
		{
			return source.ToSetResponse();
		}
		
		private static SetOnuBridgingLearningTableModeRequest ToSetRequest(GetOnuBridgingLearningTableModeResponse source)
		{
			return source.ToSetRequest();
		}
		
		/// <summary>
		/// Lists every field once; Port is not repeated even though both the request and the
		/// response carry it.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
					new GetOnuBridgingLearningTableMode_IDField_PortFieldDescriptor(),
					new GetOnuBridgingLearningTableMode_Response_LearningTableModeFieldDescriptor()};
		}
		
		/// <summary>
		/// Port is the sole ID field. The request's SendResult throws IDFieldMismatchException when
		/// a successful response returns a different Port.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
					new GetOnuBridgingLearningTableMode_IDField_PortFieldDescriptor()};
		}
		
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
					new GetOnuBridgingLearningTableMode_IDField_PortFieldDescriptor()};
		}
		
		/// <summary>
		/// The response lists Port again because it echoes the ID alongside the mode.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
					new GetOnuBridgingLearningTableMode_IDField_PortFieldDescriptor(),
					new GetOnuBridgingLearningTableMode_Response_LearningTableModeFieldDescriptor()};
		}
	}
	
	/// <summary>
	/// Taking two parent types lets one descriptor get and set Port on either the request base or
	/// the response base.
	/// </summary>
	internal class GetOnuBridgingLearningTableMode_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuBridgingLearningTableModeRequestBase, GetOnuBridgingLearningTableModeResponseBase>
	{
		
		public GetOnuBridgingLearningTableMode_IDField_PortFieldDescriptor() : 
				base("Port", "Port", "ONU port to set bridging mode on")
		{
		}
		
		public override PortLabel GetValue(GetOnuBridgingLearningTableModeRequestBase parent)
		{
return parent.Port;		}
		
		public override void SetValue(GetOnuBridgingLearningTableModeRequestBase parent, PortLabel value)
		{
parent.Port = value;		}
		
		public override PortLabel GetValue(GetOnuBridgingLearningTableModeResponseBase parent)
		{
return parent.Port;		}
		
		public override void SetValue(GetOnuBridgingLearningTableModeResponseBase parent, PortLabel value)
		{
parent.Port = value;		}
	}
	
	/// <summary>
	/// With a single parent type, this field can be read and written only on the response base.
	/// </summary>
	internal class GetOnuBridgingLearningTableMode_Response_LearningTableModeFieldDescriptor : FieldDescriptor<OnuLearningTableMode, GetOnuBridgingLearningTableModeResponseBase>
	{
		
		public GetOnuBridgingLearningTableMode_Response_LearningTableModeFieldDescriptor() : 
				base("LearningTableMode", "Learning Table Mode", "Behavior for learning table")
		{
		}
		
		public override OnuLearningTableMode GetValue(GetOnuBridgingLearningTableModeResponseBase parent)
		{
return parent.LearningTableMode;		}
		
		public override void SetValue(GetOnuBridgingLearningTableModeResponseBase parent, OnuLearningTableMode value)
		{
parent.LearningTableMode = value;		}
	}
}
