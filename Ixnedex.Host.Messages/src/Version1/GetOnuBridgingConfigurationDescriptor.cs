/*
 * Describes message 313, which reads the bridging configuration of one ONU identified by its MAC
 * address, to the message framework. Besides the field descriptors, it registers converters to
 * message 314: a Get request can be turned into a Set response, and a Get response into a Set
 * request. Each conversion goes through a static method that forwards to a method on the source
 * message. The ONU address is the only ID and request field, and the response adds a learn limit
 * and three on/off settings. The field descriptors are typed on the request and response base
 * classes, so any class derived from those can use them.
 */
using System;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Codecs.Request;
using Ixnedex.Host.Messages.Version1.Codecs.Response;
using Ixnedex.Host.Messages.Version1.FormatExpressions;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.OltCommunication;

namespace Ixnedex.Host.Messages.Version1
{
	internal class GetOnuBridgingConfigurationDescriptor : MessageDescriptor
	{
		/// <summary>
		/// 313 is this message's number; the converters below target 314, the number given with the
		/// Set ONU Bridging Configuration names.
		/// </summary>
		public GetOnuBridgingConfigurationDescriptor() :
			base(typeof(GetOnuBridgingConfigurationRequest), 
				typeof(GetOnuBridgingConfigurationResponse), 
				313,
				"GetOnuBridgingConfiguration", 
				"Get ONU Bridging Configuration", 
				"ONU bridging configuration",
				MessageDescriptor.Categories.Classification)
		{
		}

		/// <summary>
		/// The conversion crosses sides: the Get request becomes a Set response, built by
		/// ToSetResponse, and the label and 314 describe that target message.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] 
				{
					new MessageConverter<GetOnuBridgingConfigurationRequest, SetOnuBridgingConfigurationResponse>(
						"Set ONU Bridging Configuration Response", 
						314,
						new MessagePartConverter<GetOnuBridgingConfigurationRequest,SetOnuBridgingConfigurationResponse>(ToSetResponse)),
				};
			}
		}

		/// <summary>
		/// This mirrors the request side: a Get response, which holds the configuration that was
		/// read, becomes a Set request through ToSetRequest.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] 
				{
					new MessageConverter<GetOnuBridgingConfigurationResponse, SetOnuBridgingConfigurationRequest>(
						"Set ONU Bridging Configuration Request", 
						314,
						new MessagePartConverter<GetOnuBridgingConfigurationResponse,SetOnuBridgingConfigurationRequest>(ToSetRequest)),
				};
			}
		}

		/// <summary>
		/// Wraps the source's own ToSetResponse method in a static method so it can be passed as
		/// the MessagePartConverter delegate; the request type does the conversion itself.
		/// </summary>
		private static SetOnuBridgingConfigurationResponse ToSetResponse(GetOnuBridgingConfigurationRequest source)
		{
			return source.ToSetResponse();
		}

		/// <summary>
		/// Same pattern for the response side; the mapping of fields lives in the response type's
		/// ToSetRequest.
		/// </summary>
		private static SetOnuBridgingConfigurationRequest ToSetRequest(GetOnuBridgingConfigurationResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// Lists the ID field first, then the four response settings; GetResponseFields returns the
		/// same set in the same order.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_AggLearnLimFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_FloodUnknownDaFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_AllowLocalSwitchingFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_DownstreamBurstToleranceFieldDescriptor()
			};
		}

		/// <summary>
		/// The ONU MAC address alone identifies the message, so it is both the ID field and the
		/// only request field.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor()
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_AggLearnLimFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_FloodUnknownDaFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_AllowLocalSwitchingFieldDescriptor(),
				new GetOnuBridgingConfiguration_Response_DownstreamBurstToleranceFieldDescriptor()
			};
		}
	}

	/// <summary>
	/// Typed against both base classes, so one descriptor reads and writes Onu on either side of
	/// the exchange.
	/// </summary>
	internal class GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor : FieldDescriptor<MacAddress, GetOnuBridgingConfigurationRequestBase, GetOnuBridgingConfigurationResponseBase>
	{
		public GetOnuBridgingConfiguration_IDField_OnuFieldDescriptor() : 
		    base("Onu", "ONU", "ONU to manage") {}

		public override MacAddress GetValue(GetOnuBridgingConfigurationRequestBase parent) { return parent.Onu; }
		public override void SetValue(GetOnuBridgingConfigurationRequestBase parent, MacAddress value) { parent.Onu = value; }
		public override MacAddress GetValue(GetOnuBridgingConfigurationResponseBase parent) { return parent.Onu; }
		public override void SetValue(GetOnuBridgingConfigurationResponseBase parent, MacAddress value) { parent.Onu = value; }
	}

	/// <summary>
	/// AggLearnLim is a 16-bit unsigned value ranging from 0 to 65535; since the descriptor has
	/// both a getter and a setter, the value can be edited through the framework.
	/// </summary>
	internal class GetOnuBridgingConfiguration_Response_AggLearnLimFieldDescriptor : FieldDescriptor<UInt16, GetOnuBridgingConfigurationResponseBase>
	{
		public GetOnuBridgingConfiguration_Response_AggLearnLimFieldDescriptor() : 
		    base("AggLearnLim", "Agg Learn Lim", "Aggregate ONU learn limit") {}

		public override UInt16 GetValue(GetOnuBridgingConfigurationResponseBase parent) { return parent.AggLearnLim; }
		public override void SetValue(GetOnuBridgingConfigurationResponseBase parent, UInt16 value) { parent.AggLearnLim = value; }
	}

	/// <summary>
	/// The three Boolean settings follow the same pattern as AggLearnLim, each reading and writing
	/// one property of the response base.
	/// </summary>
	internal class GetOnuBridgingConfiguration_Response_FloodUnknownDaFieldDescriptor : FieldDescriptor<Boolean, GetOnuBridgingConfigurationResponseBase>
	{
		public GetOnuBridgingConfiguration_Response_FloodUnknownDaFieldDescriptor() : 
		    base("FloodUnknownDa", "Flood Unknown Da", "Flood unknown DA") {}

		public override Boolean GetValue(GetOnuBridgingConfigurationResponseBase parent) { return parent.FloodUnknownDa; }
		public override void SetValue(GetOnuBridgingConfigurationResponseBase parent, Boolean value) { parent.FloodUnknownDa = value; }
	}

	internal class GetOnuBridgingConfiguration_Response_AllowLocalSwitchingFieldDescriptor : FieldDescriptor<Boolean, GetOnuBridgingConfigurationResponseBase>
	{
		public GetOnuBridgingConfiguration_Response_AllowLocalSwitchingFieldDescriptor() : 
		    base("AllowLocalSwitching", "Allow Local Switching", "Allow local switching") {}

		public override Boolean GetValue(GetOnuBridgingConfigurationResponseBase parent) { return parent.AllowLocalSwitching; }
		public override void SetValue(GetOnuBridgingConfigurationResponseBase parent, Boolean value) { parent.AllowLocalSwitching = value; }
	}

	internal class GetOnuBridgingConfiguration_Response_DownstreamBurstToleranceFieldDescriptor : FieldDescriptor<Boolean, GetOnuBridgingConfigurationResponseBase>
	{
		public GetOnuBridgingConfiguration_Response_DownstreamBurstToleranceFieldDescriptor() : 
		    base("DownstreamBurstTolerance", "Downstream Burst Tolerance", "Enable downstream burst tolerance") {}

		public override Boolean GetValue(GetOnuBridgingConfigurationResponseBase parent) { return parent.DownstreamBurstTolerance; }
		public override void SetValue(GetOnuBridgingConfigurationResponseBase parent, Boolean value) { parent.DownstreamBurstTolerance = value; }
	}
}
