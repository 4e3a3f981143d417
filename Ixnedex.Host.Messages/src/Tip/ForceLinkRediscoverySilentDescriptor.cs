/*
 * Describes the ForceLinkRediscoverySilent message to the message framework: its request and
 * response types, its request opcode, its name, title and category. No converters are offered, and
 * its field lists expose one MAC address field that is read and written on the request object.
 * Each call to a converter or field list builds a new array, so callers never share instances.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// The message has no paired set message, so both converter lists are empty.
	/// </summary>
	internal class ForceLinkRediscoverySilentDescriptor :
		MessageDescriptor
	{
		#region Construct
		
		/// <summary>
		/// Only the request opcode is passed as the message ID, and the description is left empty.
		/// </summary>
		public ForceLinkRediscoverySilentDescriptor()
			: base(
				/*RequestType:*/	typeof(ForceLinkRediscoverySilentRequest),
				/*ResponseType:*/	typeof(ForceLinkRediscoverySilentResponse),
				/*MessageID:*/		(ushort)OltCommunicationLib.OpCodesTip.ForceLinkRediscoverySilentRequest,
				/*Name*/			"ForceLinkRediscoverySilent",
				/*Title:*/			"Force Link Rediscovery Silent",
				/*Description:*/	"",
				/*Category:*/		Categories.OnuManagement
				)
		{
		}
		#endregion


		#region Converters
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Returns a new empty array on each read.
				return new IMessageConverter[] { };
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] { };
			}
		}

		#endregion



		#region Message Field Descriptors

		/// <summary>
		/// LinkMac is the only field; there are no ID or response fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
			{
				new ForceLinkRediscoverySilent_Request_LinkMacFieldDescriptor(),
			};
		}
		

		/// <summary>
		/// Matches GetAllFields, because LinkMac is carried on the request.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			{
				new ForceLinkRediscoverySilent_Request_LinkMacFieldDescriptor(),
			};
		}

		#endregion


	}

	/// <summary>
	/// Bound only to ForceLinkRediscoverySilentRequest, so it cannot read or write a response
	/// object.
	/// </summary>
	internal class ForceLinkRediscoverySilent_Request_LinkMacFieldDescriptor :
		FieldDescriptor<
			Utilities.MacAddress,
			ForceLinkRediscoverySilentRequest
		>
	{
		public ForceLinkRediscoverySilent_Request_LinkMacFieldDescriptor() :
		base(
			shortName:			"LinkMac",
			longName:			"Link Mac",
			description:	""
		)
		{
		}
		/// <summary>
		/// Reads and writes go straight to the request's LinkMac property, with no checks.
		/// </summary>
		public override Utilities.MacAddress GetValue(ForceLinkRediscoverySilentRequest parent)
		{
			return parent.LinkMac;
		}

		public override void SetValue(ForceLinkRediscoverySilentRequest parent, Utilities.MacAddress value)
		{
			parent.LinkMac = value;
		}
	}


}
