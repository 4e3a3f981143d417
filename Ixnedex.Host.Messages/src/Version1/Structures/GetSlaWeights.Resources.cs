/*
 * Registers metadata that lets the message framework handle Get SLA Weights generically. It gives
 * the message's types, ID, names and category, says which fields are ID, request and response
 * fields, and defines how to convert to Set SLA Weights messages. Each field descriptor reads and
 * writes one property of the request or response base class, so generic code can edit a message
 * without knowing its type. A LoopbackLocation enum descriptor in the same file names the byte
 * values that enum uses.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Persistent;
using Ixnedex.Host.Messages.Version1.Structures;

#region Field Descriptors

namespace Ixnedex.Host.Messages.Version1.Structures
{
	#region LoopbackLocationDescriptor

	/// <summary>
	/// Maps the byte values 1 and 2 of LoopbackLocation to the display names MAC and Phy; a value
	/// outside these two has no entry.
	/// </summary>
	internal class LoopbackLocationDescriptor : EnumDescriptor<LoopbackLocation, byte>
	{
		public LoopbackLocationDescriptor() : base("LoopbackLocation", "Loopback Location", "Loopback locations", Categories.Loopback, false)
		{ }

		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			return new EnumEntryDescriptor<byte>[]
			{
				new EnumEntryDescriptor<byte>("Mac", "MAC", "MAC level", 1),
				new EnumEntryDescriptor<byte>("Phy", "Phy", "PHY level", 2)
			};
		}
	}
	#endregion
}
#endregion
#region MessageRelated
namespace Ixnedex.Host.Messages.Version1
{
	#region GetSlaWeightsDescriptor

	internal class GetSlaWeightsDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Ties GetSlaWeightsRequest and GetSlaWeightsResponse to ID 100, which must match the
		/// MessageID both classes return.
		/// </summary>
		public GetSlaWeightsDescriptor()
			:base(typeof(GetSlaWeightsRequest), typeof(GetSlaWeightsResponse), 100, "GetSlaWeights", "Get SLA Weights", "Manage SLA weights", Categories.SlaControl)
		{

		}

		#region Message Specific Converters
		/// <summary>
		/// Private statics used as delegates by the converters below; each one only forwards to the
		/// message's own conversion method.
		/// </summary>
		static private SetSlaWeightsResponse ToSetResponse(GetSlaWeightsRequest source)
		{
			return source.ToSetResponse();
		}

		static private SetSlaWeightsRequest ToSetRequest(GetSlaWeightsResponse source)
		{
			return source.ToSetRequest();
		}
		#endregion

		/// <summary>
		/// Pairs a Get request with a Set response, and ResponseConverters pairs a Get response
		/// with a Set request, each with the number 101. A new array is built on every read.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetSlaWeightsRequest, SetSlaWeightsResponse>("Set SLA Weights Response", 101, ToSetResponse),
				};
			}
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
				{
					new MessageConverter<GetSlaWeightsResponse, SetSlaWeightsRequest>("Set SLA Weights Request", 101, ToSetRequest),
				};
			}
		}
		
		/// <summary>
		/// Lists all five fields once: the two ID fields first, then the three response-only token
		/// fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]{
				new GetSlaWeights_IDField_TargetFieldDescriptor()
				,
				new GetSlaWeights_IDField_DirFieldDescriptor()
				,
				new GetSlaWeights_Response_DbaTokensFieldDescriptor()
				,
				new GetSlaWeights_Response_MinTokensFieldDescriptor()
				,
				new GetSlaWeights_Response_MaxTokensFieldDescriptor()
				
			};
		}

		/// <summary>
		/// Target and Dir identify which link and direction a reply belongs to, and they are the
		/// same fields SendResult compares.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]{
			new GetSlaWeights_IDField_TargetFieldDescriptor(),
			new GetSlaWeights_IDField_DirFieldDescriptor()
			};
		}

		/// <summary>
		/// A request carries only the ID fields, so this list equals GetIDFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]{
			new GetSlaWeights_IDField_TargetFieldDescriptor(),
			new GetSlaWeights_IDField_DirFieldDescriptor()
			};
		}

		/// <summary>
		/// A response repeats the ID fields and adds the token counts, giving the same five fields
		/// as GetAllFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]{
				new GetSlaWeights_IDField_TargetFieldDescriptor()
				,
				new GetSlaWeights_IDField_DirFieldDescriptor()
				,
				new GetSlaWeights_Response_DbaTokensFieldDescriptor()
				,
				new GetSlaWeights_Response_MinTokensFieldDescriptor()
				,
				new GetSlaWeights_Response_MaxTokensFieldDescriptor()
				
			};
		}
	}
	#endregion

}
#endregion

#region Field Descriptors

namespace Ixnedex.Host.Messages.Version1
{
	#region IDField_Target

	/// <summary>
	/// Typed on both base classes, so one descriptor reads and writes Target on either a request or
	/// a response.
	/// </summary>
	internal class GetSlaWeights_IDField_TargetFieldDescriptor : FieldDescriptor<LogLink, GetSlaWeightsRequestBase, GetSlaWeightsResponseBase>
	{
		public GetSlaWeights_IDField_TargetFieldDescriptor() : base("Target", "Target", "Logical link to manage")
		{ }

		public override LogLink GetValue(GetSlaWeightsRequestBase parent)
		{
			return parent.Target;
		}
		public override void SetValue(GetSlaWeightsRequestBase parent, LogLink value)
		{
			parent.Target = value;
		}

		public override LogLink GetValue(GetSlaWeightsResponseBase parent)
		{
			return parent.Target;
		}
		public override void SetValue(GetSlaWeightsResponseBase parent, LogLink value)
		{
			parent.Target = value;
		}
	}

	#endregion

	#region IDField_Dir

	/// <summary>
	/// Like the Target descriptor, serves both message kinds, since Dir is an ID field present in
	/// both request and response.
	/// </summary>
	internal class GetSlaWeights_IDField_DirFieldDescriptor : FieldDescriptor<Direction, GetSlaWeightsRequestBase, GetSlaWeightsResponseBase>
	{
		public GetSlaWeights_IDField_DirFieldDescriptor() : base("Dir", "Dir", "Direction (upstream or downstream)")
		{ }

		public override Direction GetValue(GetSlaWeightsRequestBase parent)
		{
			return parent.Dir;
		}
		public override void SetValue(GetSlaWeightsRequestBase parent, Direction value)
		{
			parent.Dir = value;
		}

		public override Direction GetValue(GetSlaWeightsResponseBase parent)
		{
			return parent.Dir;
		}
		public override void SetValue(GetSlaWeightsResponseBase parent, Direction value)
		{
			parent.Dir = value;
		}
	}

	#endregion

	#region Response_DbaTokens

	/// <summary>
	/// Typed only on the response base, because the request carries no token counts.
	/// </summary>
	internal class GetSlaWeights_Response_DbaTokensFieldDescriptor : FieldDescriptor<ushort, GetSlaWeightsResponseBase>
	{
		public GetSlaWeights_Response_DbaTokensFieldDescriptor() : base("DbaTokens", "Dba Tokens", "DBA tokens (set to 0 to restore defaults)")
		{ }

		public override ushort GetValue(GetSlaWeightsResponseBase parent)
		{
			return parent.DbaTokens;
		}
		public override void SetValue(GetSlaWeightsResponseBase parent, ushort value)
		{
			parent.DbaTokens = value;
		}
	}

	#endregion

	#region Response_MinTokens

	/// <summary>
	/// Same shape as the DbaTokens descriptor, bound to MinTokens.
	/// </summary>
	internal class GetSlaWeights_Response_MinTokensFieldDescriptor : FieldDescriptor<ushort, GetSlaWeightsResponseBase>
	{
		public GetSlaWeights_Response_MinTokensFieldDescriptor() : base("MinTokens", "Min Tokens", "Scheduler min-tokens (set to 0 to restore defaults)")
		{ }

		public override ushort GetValue(GetSlaWeightsResponseBase parent)
		{
			return parent.MinTokens;
		}
		public override void SetValue(GetSlaWeightsResponseBase parent, ushort value)
		{
			parent.MinTokens = value;
		}
	}

	#endregion

	#region Response_MaxTokens

	/// <summary>
	/// Same shape as the DbaTokens descriptor, bound to MaxTokens.
	/// </summary>
	internal class GetSlaWeights_Response_MaxTokensFieldDescriptor : FieldDescriptor<ushort, GetSlaWeightsResponseBase>
	{
		public GetSlaWeights_Response_MaxTokensFieldDescriptor() : base("MaxTokens", "Max Tokens", "Scheduler max-tokens (set to 0 to restore defaults)")
		{ }

		public override ushort GetValue(GetSlaWeightsResponseBase parent)
		{
			return parent.MaxTokens;
		}
		public override void SetValue(GetSlaWeightsResponseBase parent, ushort value)
		{
			parent.MaxTokens = value;
		}
	}

	#endregion

}

#endregion
