/*
 * Describes the link OAM rate control get message to the message framework, pairing its request
 * and response types under ID 153, the same ID both message classes return. Converters turn a get
 * request or response into its set counterpart, and field descriptors give name-based access to
 * Link, MaxRate and MinRate. Link is the only ID field and is carried in both directions, while
 * the two rates appear only in responses. Every member builds new arrays and new descriptor
 * instances on each call, so nothing is shared between callers.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	#region Message

	internal class GetLinkOamRateControlDescriptor : MessageDescriptor
	{
		public GetLinkOamRateControlDescriptor()
			: base
			(
				typeof(GetLinkOamRateControlRequest),
				typeof(GetLinkOamRateControlResponse),
				153,
				"GetLinkOamRateControl",
				"Get Link OAM Rate Control",
				"Manages OAM rate for a specific link",
				Categories.OnuManagement
			)
		{
		}

		#region Converters

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A get request carries only Link, so the set response built from it holds a
				// cloned Link and nothing else.
				return new IMessageConverter[]
				{
					new MessageConverter<GetLinkOamRateControlRequest, SetLinkOamRateControlResponse>("Set Link OAM Rate Control Response", 154, ToSetResponse),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// Converting a response copies a cloned Link plus both byte rates, so the
				// resulting set request writes back exactly the values that were read.
				return new IMessageConverter[]
				{
					new MessageConverter<GetLinkOamRateControlResponse, SetLinkOamRateControlRequest>("Set Link OAM Rate Control Request", 154, ToSetRequest),
				};
			}
		}

		private static SetLinkOamRateControlResponse ToSetResponse(GetLinkOamRateControlRequest source)
		{
			return source.ToSetResponse();
		}

		private static SetLinkOamRateControlRequest ToSetRequest(GetLinkOamRateControlResponse source)
		{
			return source.ToSetRequest();
		}

		#endregion

		#region Fields

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new GetLinkOamRateControl_IDField_LinkFieldDescriptor(),
				new GetLinkOamRateControl_Response_MaxRateFieldDescriptor(),
				new GetLinkOamRateControl_Response_MinRateFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			// Link alone identifies the transaction; the request's SendResult throws when a
			// successful reply's Link differs from the one that was sent.
			return new IFieldDescriptor[]
			{
				new GetLinkOamRateControl_IDField_LinkFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new GetLinkOamRateControl_IDField_LinkFieldDescriptor(),
			};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// Request fields are a subset of this list, and the response adds the two rates after
			// the ID field.
			return new IFieldDescriptor[]
			{
				new GetLinkOamRateControl_IDField_LinkFieldDescriptor(),
				new GetLinkOamRateControl_Response_MaxRateFieldDescriptor(),
				new GetLinkOamRateControl_Response_MinRateFieldDescriptor(),
			};
		}

		#endregion
	}

	#endregion
	#region IDField: Link

	/// <summary>
	/// One descriptor serves both message directions through overloads on the request and response
	/// base types, both of which expose Link.
	/// </summary>
	internal class GetLinkOamRateControl_IDField_LinkFieldDescriptor : FieldDescriptor<LogLink, GetLinkOamRateControlRequestBase, GetLinkOamRateControlResponseBase>
	{
		public GetLinkOamRateControl_IDField_LinkFieldDescriptor()
			: base
			(
				"Link",
				"Link",
				"Link to Get/Set OAM rate On"
			)
		{
		}

		public override LogLink GetValue(GetLinkOamRateControlRequestBase parent)
		{
			return parent.Link;
		}

		public override void SetValue(GetLinkOamRateControlRequestBase parent, LogLink value)
		{
			parent.Link = value;
		}

		public override LogLink GetValue(GetLinkOamRateControlResponseBase parent)
		{
			return parent.Link;
		}

		public override void SetValue(GetLinkOamRateControlResponseBase parent, LogLink value)
		{
			parent.Link = value;
		}
	}

	#endregion
	#region Field: Max Rate

	internal class GetLinkOamRateControl_Response_MaxRateFieldDescriptor : FieldDescriptor<byte, GetLinkOamRateControlResponseBase>
	{
		public GetLinkOamRateControl_Response_MaxRateFieldDescriptor()
			: base
			(
				"MaxRate",
				"Max Rate",
				"Maximum number of OAM frames in units of PDUs/100ms"
			)
		{
		}

		/// <summary>
		/// Values are bytes, so a rate ranges from 0 to 255 in the units given by the description.
		/// </summary>
		public override byte GetValue(GetLinkOamRateControlResponseBase parent)
		{
			return parent.MaxRate;
		}

		public override void SetValue(GetLinkOamRateControlResponseBase parent, byte value)
		{
			parent.MaxRate = value;
		}
	}

	#endregion
	#region Field: Min Rate

	internal class GetLinkOamRateControl_Response_MinRateFieldDescriptor : FieldDescriptor<byte, GetLinkOamRateControlResponseBase>
	{
		public GetLinkOamRateControl_Response_MinRateFieldDescriptor()
			: base
			(
				"MinRate",
				"Min Rate",
				"Number of 100ms periods between heartbeats"
			)
		{
		}

		/// <summary>
		/// Like MaxRate, MinRate is read only from responses, since requests have no descriptor for
		/// it.
		/// </summary>
		public override byte GetValue(GetLinkOamRateControlResponseBase parent)
		{
			return parent.MinRate;
		}

		public override void SetValue(GetLinkOamRateControlResponseBase parent, byte value)
		{
			parent.MinRate = value;
		}
	}

	#endregion
}
