/*
 * Registers message 80 with the message framework by pairing the Set request and Set response
 * types under one ID, name, display text and category. Two converters link it to the Get message
 * (ID 79): a Set request becomes a Get response by copying its settings, and a Set response
 * becomes an empty Get request. Both field lists return the Get response field descriptors,
 * because the Set request inherits the Get response layout.
 */
namespace Ixnedex.Host.Messages.Version1
{
	using Ixnedex.Host.MessageFramework;
	using Ixnedex.Host.Messages.Version1.Errors;
	using Ixnedex.Host.Messages.Version1.Structures;
	using System.Collections.Generic;
	using Utilities;

	internal class SetOltBridgingConfigurationDescriptor : MessageDescriptor
	{
		/// <summary>
		/// The base constructor receives the request and response types, message ID 80, the
		/// internal name, the display title, a description and the category that groups this
		/// message.
		/// </summary>
		public SetOltBridgingConfigurationDescriptor()
			: base(typeof(SetOltBridgingConfigurationRequest), typeof(SetOltBridgingConfigurationResponse), 80, "SetOltBridgingConfiguration",
			"Set OLT Bridging Configuration", "Manage OLT global bridging configuration parameters", Categories.Classification)
		{
		}

		#region Convenience Methods

		/// <summary>
		/// Wraps the instance method in a static method so it can be handed to MessageConverter as
		/// a delegate taking the source message.
		/// </summary>
		static GetOltBridgingConfigurationResponse ToGetResponse(SetOltBridgingConfigurationRequest source)
		{
			return source.ToGetResponse();
		}

		/// <summary>
		/// Same wrapper for the response side, turning a Set response into a Get request.
		/// </summary>
		static GetOltBridgingConfigurationRequest ToGetRequest(SetOltBridgingConfigurationResponse source)
		{
			return source.ToGetRequest();
		}

		#endregion

		#region Class Overrides

		/// <summary>
		/// Builds a new array on each read. The converter is labelled with its target message and
		/// ID 79, so a Set request can be shown or reused as the Get response it describes.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOltBridgingConfigurationRequest, GetOltBridgingConfigurationResponse>("Get OLT Bridging Configuration Response", 79, ToGetResponse),
				};
			}
		}

		/// <summary>
		/// The reverse pairing: a Set response becomes a Get request (ID 79). The shown
		/// ToGetRequest returns a new request without copying any values.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<SetOltBridgingConfigurationResponse, GetOltBridgingConfigurationRequest>("Get OLT Bridging Configuration Request", 79, ToGetRequest),
				};
			}
		}

		/// <summary>
		/// Builds new descriptor instances on each call, so callers never share one array. The
		/// thirteen entries match GetRequestFields, since the request reuses the Get response
		/// fields one for one.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{ 
				new GetOltBridgingConfiguration_Response_AgeTimeMsFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_DownFramesResetAgeTimeFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_NumSharedVlansFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_AllowSimpleBridgeFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_MacOverwriteFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_DiscardUnlearnedFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_AllowTaggedOnSimpleBridgeFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_Reserved0FieldDescriptor(),
				new GetOltBridgingConfiguration_Response_Reserved1FieldDescriptor(),
				new GetOltBridgingConfiguration_Response_Reserved2FieldDescriptor(),
				new GetOltBridgingConfiguration_Response_Reserved3FieldDescriptor(),
				new GetOltBridgingConfiguration_Response_Reserved4FieldDescriptor(),
				new GetOltBridgingConfiguration_Response_Reserved5FieldDescriptor(),
			};
		}

		/// <summary>
		/// The request carries all thirteen bridging settings: age time, the six named flags and
		/// six reserved flags, and the shared VLAN count.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{ 
				new GetOltBridgingConfiguration_Response_AgeTimeMsFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_DownFramesResetAgeTimeFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_NumSharedVlansFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_AllowSimpleBridgeFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_MacOverwriteFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_DiscardUnlearnedFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_AllowTaggedOnSimpleBridgeFieldDescriptor(),
				new GetOltBridgingConfiguration_Response_Reserved0FieldDescriptor(),
				new GetOltBridgingConfiguration_Response_Reserved1FieldDescriptor(),
				new GetOltBridgingConfiguration_Response_Reserved2FieldDescriptor(),
				new GetOltBridgingConfiguration_Response_Reserved3FieldDescriptor(),
				new GetOltBridgingConfiguration_Response_Reserved4FieldDescriptor(),
				new GetOltBridgingConfiguration_Response_Reserved5FieldDescriptor(),
			};
		}

		#endregion //Class Overrides
	}
}
