/*
 * Describes the TELBEZO configuration get exchange to the message framework: the base constructor
 * receives the request and response types, ID, names and category. Two converter lists turn a get
 * request into a set response and a get response into a set request, each delegating to the
 * message's own conversion method. Three field descriptors read and write Enabled, TelbezoOui and
 * Reserved on GetTelbezoConfigurationResponseBase, and both field lists return fresh instances of
 * them in the same order.
 */
using System;
using System.Collections.Generic;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Oui = Ixnedex.Host.Messages.Tip.Structures.Oui;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Registers the TELBEZO configuration exchange under ID 0xec and lists its fields. The converters
	/// link it to the set exchange at 0xed.
	/// </summary>
	class GetTelbezoConfigurationDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Arguments in order: request type, response type, ID 0xec, short name, display title,
		/// description and category.
		/// </summary>
		public GetTelbezoConfigurationDescriptor()
			: base(
			typeof(GetTelbezoConfigurationRequest),
			typeof(GetTelbezoConfigurationResponse),
			0xec,
			"GetTelbezoConfiguration",
			"TELBEZO Get Configuration",
			"Manage OLT TELBEZO interop mode",
			Categories.Telbezo)
		{
		}
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Each getter call builds a new array, so callers get fresh converter instances.
				return new IMessageConverter[] {
					new MessageConverter<GetTelbezoConfigurationRequest,SetTelbezoConfigurationResponse>("TELBEZO Set Configuration Response", 0xed, ToSetResponse)
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// ToSetRequest copies Enabled and Reserved and a clone of TelbezoOui, so editing
				// the new set request leaves the source response unchanged.
				return new IMessageConverter[] {
					new MessageConverter<GetTelbezoConfigurationResponse,SetTelbezoConfigurationRequest>("TELBEZO Set Configuration Request", 0xed, ToSetRequest)
				};
			}
		}

		/// <summary>
		/// Static adapters give the converters a delegate with the source type as parameter; a null
		/// source would throw on the member call.
		/// </summary>
		static SetTelbezoConfigurationResponse ToSetResponse(GetTelbezoConfigurationRequest source)
		{
			return source.ToSetResponse();
		}

		static SetTelbezoConfigurationRequest ToSetRequest(GetTelbezoConfigurationResponse source)
		{
			return source.ToSetRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Order follows the wire order Enabled, TelbezoOui, Reserved.
			return new IFieldDescriptor[] {
				new GetTelbezoConfiguration_Response_EnabledFieldDescriptor(),
				new GetTelbezoConfiguration_Response_TelbezoOuiFieldDescriptor(),
				new GetTelbezoConfiguration_Response_ReservedFieldDescriptor()
			};
		}

		/// <summary>
		/// Lists the same three descriptors as GetAllFields; a field added to one list must be
		/// added to the other to keep them matching.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetTelbezoConfiguration_Response_EnabledFieldDescriptor(),
				new GetTelbezoConfiguration_Response_TelbezoOuiFieldDescriptor(),
				new GetTelbezoConfiguration_Response_ReservedFieldDescriptor()
			};
		}

	}

	class GetTelbezoConfiguration_Response_EnabledFieldDescriptor : FieldDescriptor<Boolean, GetTelbezoConfigurationResponseBase>
	{
		public GetTelbezoConfiguration_Response_EnabledFieldDescriptor()
			: base("Enabled", "Enabled", "TELBEZO interop mode enabled on this OLT")
		{
		}

		public override bool GetValue(GetTelbezoConfigurationResponseBase parent)
		{
			return parent.Enabled;
		}

		public override void SetValue(GetTelbezoConfigurationResponseBase parent, bool value)
		{
			parent.Enabled = value;
		}
	}

	/// <summary>
	/// GetValue returns the parent's Oui as stored, without the Clone that ToSetRequest uses.
	/// </summary>
	class GetTelbezoConfiguration_Response_TelbezoOuiFieldDescriptor : FieldDescriptor<Oui, GetTelbezoConfigurationResponseBase>
	{
		public GetTelbezoConfiguration_Response_TelbezoOuiFieldDescriptor()
			: base("TelbezoOui", "Telbezo OUI", "TELBEZO OUI to use when negotiating")
		{
		}

		public override Oui GetValue(GetTelbezoConfigurationResponseBase parent)
		{
			return parent.TelbezoOui;
		}

		public override void SetValue(GetTelbezoConfigurationResponseBase parent, Oui value)
		{
			parent.TelbezoOui = value;
		}
	}

	/// <summary>
	/// Exposes the Reserved byte; its description tells users to leave it at 0.
	/// </summary>
	class GetTelbezoConfiguration_Response_ReservedFieldDescriptor : FieldDescriptor<Byte, GetTelbezoConfigurationResponseBase>
	{
		public GetTelbezoConfiguration_Response_ReservedFieldDescriptor()
			: base("Reserved", "Reserved", "Reserved -- set to 0")
		{
		}

		public override Byte GetValue(GetTelbezoConfigurationResponseBase parent)
		{
			return parent.Reserved;
		}

		public override void SetValue(GetTelbezoConfigurationResponseBase parent, byte value)
		{
			parent.Reserved = value;
		}
	}
}
