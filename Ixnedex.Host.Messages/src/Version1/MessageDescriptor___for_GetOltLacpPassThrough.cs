/*
 * Registers the OLT LACP pass-through get message with the framework under ID 242, matching the ID
 * the response class returns. Converters map a get request or response to the corresponding set
 * message through methods on the message classes, and field descriptors expose Target and Param by
 * name. Target is the ID field present in both request and response, while Param exists only in
 * responses. Each call builds fresh arrays and descriptor instances.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	#region Message

	internal class GetOltLacpPassThroughDescriptor : MessageDescriptor
	{
		public GetOltLacpPassThroughDescriptor()
			: base
			(
				typeof(GetOltLacpPassThroughRequest),
				typeof(GetOltLacpPassThroughResponse),
				242,
				"GetOltLacpPassThrough",
				"Get OLT LACP Pass Through",
				"OLT port LACP pass-through configuration",
				Categories.Orphan
			)
		{
		}

		#region Converters

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetOltLacpPassThroughRequest, SetOltLacpPassThroughResponse>("Set OLT LACP Pass Through Response", 243, ToSetResponse),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// The response's ToSetRequest clones both Target and Param, so the set request
				// does not share those objects with the response it came from.
				return new IMessageConverter[]
				{
					new MessageConverter<GetOltLacpPassThroughResponse, SetOltLacpPassThroughRequest>("Set OLT LACP Pass Through Request", 243, ToSetRequest),
				};
			}
		}

		private static SetOltLacpPassThroughResponse ToSetResponse(GetOltLacpPassThroughRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetOltLacpPassThroughRequest ToSetRequest(GetOltLacpPassThroughResponse source)
		{
			return source.ToSetRequest();
		}

		#endregion

		#region Fields

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltLacpPassThrough_IDField_TargetFieldDescriptor(),
				new GetOltLacpPassThrough_Response_ParamFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Target is the only ID field, and it is the one value a get request sends.
			return new IFieldDescriptor[]
			{
				new GetOltLacpPassThrough_IDField_TargetFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltLacpPassThrough_IDField_TargetFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
				new GetOltLacpPassThrough_IDField_TargetFieldDescriptor(),
				new GetOltLacpPassThrough_Response_ParamFieldDescriptor(),
			};
		}

		#endregion
	}

	#endregion
	#region IDField: Target

	/// <summary>
	/// Overloads let this single descriptor read and write Target on either the request base or the
	/// response base type.
	/// </summary>
	internal class GetOltLacpPassThrough_IDField_TargetFieldDescriptor : FieldDescriptor<PortLabel, GetOltLacpPassThroughRequestBase, GetOltLacpPassThroughResponseBase>
	{
		public GetOltLacpPassThrough_IDField_TargetFieldDescriptor()
			: base
			(
				"Target",
				"Target",
				"Target OLT port"
			)
		{
		}

		public override PortLabel GetValue(GetOltLacpPassThroughRequestBase parent)
		{
			return parent.Target;
		}

		public override void SetValue(GetOltLacpPassThroughRequestBase parent, PortLabel value)
		{
			parent.Target = value;
		}

		public override PortLabel GetValue(GetOltLacpPassThroughResponseBase parent)
		{
			return parent.Target;
		}

		public override void SetValue(GetOltLacpPassThroughResponseBase parent, PortLabel value)
		{
			parent.Target = value;
		}
	}

	#endregion
	#region Field: Param

	/// <summary>
	/// Param has no request-side overload, so it can be read or written only on responses.
	/// </summary>
	internal class GetOltLacpPassThrough_Response_ParamFieldDescriptor : FieldDescriptor<PassThroughParams, GetOltLacpPassThroughResponseBase>
	{
		public GetOltLacpPassThrough_Response_ParamFieldDescriptor()
			: base
			(
				"Param",
				"Param",
				"LACP configuration parameters"
			)
		{
		}

		public override PassThroughParams GetValue(GetOltLacpPassThroughResponseBase parent)
		{
			return parent.Param;
		}

		public override void SetValue(GetOltLacpPassThroughResponseBase parent, PassThroughParams value)
		{
			parent.Param = value;
		}
	}

	#endregion
}
