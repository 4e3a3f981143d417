/*
 * Registers the PPPoE session unbind message with the message framework. The descriptor's
 * constructor supplies message ID 32786, the names, a description and a category. It gives a null
 * request type, so it registers only a message that arrives from the OLT. Each field descriptor
 * reads or writes one property of PppoeSessionUnbindForLegacyBridgingModesMessage for generic code
 * that does not know the message type. GetAllFields and GetResponseFields list the same four
 * fields in the message's packed order: Link, ClientMac, SessionId, Vid.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// This is used to use the internal message registration library to send PppoeSessionUnbindForLegacyBridgingModess
	/// </summary>
	internal class PppoeSessionUnbindForLegacyBridgingModesDescriptor
		: MessageDescriptor
	{
		#region Construction
		/// <summary>
		/// The null first argument leaves no request type, and 32786 must match the MessageID that
		/// the message class reports.
		/// </summary>
		public PppoeSessionUnbindForLegacyBridgingModesDescriptor()
			: base(  null
				,	typeof(PppoeSessionUnbindForLegacyBridgingModesMessage)
				,	(ushort)32786
				,	"PppoeSessionUnbindForLegacyBridgingModes"
				,	"PPPoE Session Unbind (for Legacy Bridging Modes)"
				,	"Sent by the OLT when a PPPoE session binding has been removed"
				,	Categories.Pppoe
			)
		{ }
		#endregion

		#region IMessageDescriptor Members

		/// <summary>
		/// No converters apply in either direction; each call returns a new empty array.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[0]; }
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[0]; }
		}

		#endregion

		/// <summary>
		/// New descriptor instances are created on every call, in the order that Pack writes the
		/// fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[]
			{
 				new PppoeSessionUnbindForLegacyBridgingModes_Response_LinkFieldDescriptor()
				,new PppoeSessionUnbindForLegacyBridgingModes_Response_ClientMacFieldDescriptor()
				,new PppoeSessionUnbindForLegacyBridgingModes_Response_SessionIdFieldDescriptor()
				,new PppoeSessionUnbindForLegacyBridgingModes_Response_VidFieldDescriptor()
			};
			return fields;
		}
		/// <summary>
		/// Every field of this message belongs to the response, so this list is the same as the one
		/// in GetAllFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[]
			{
 				new PppoeSessionUnbindForLegacyBridgingModes_Response_LinkFieldDescriptor()
				,new PppoeSessionUnbindForLegacyBridgingModes_Response_ClientMacFieldDescriptor()
				,new PppoeSessionUnbindForLegacyBridgingModes_Response_SessionIdFieldDescriptor()
				,new PppoeSessionUnbindForLegacyBridgingModes_Response_VidFieldDescriptor()
			};
			return fields;
		}
	}
	//------------------------------------------------------------------
	#region Field Descriptor: Link / Response
	internal class PppoeSessionUnbindForLegacyBridgingModes_Response_LinkFieldDescriptor
		:   FieldDescriptor<MacAddress, PppoeSessionUnbindForLegacyBridgingModesMessage>
	{
		/// <summary>
		/// The base arguments are the property name, the display name and the description, in that
		/// order.
		/// </summary>
		public PppoeSessionUnbindForLegacyBridgingModes_Response_LinkFieldDescriptor()
		    :   base("Link", "Link", "OLT logical link associated with client")
		{ }
		/// <summary>
		/// Returns the message's own MacAddress object, so changes made to it change the message.
		/// </summary>
		public override MacAddress GetValue(PppoeSessionUnbindForLegacyBridgingModesMessage parent)
		{
			return parent.Link;
		}
		public override void SetValue(PppoeSessionUnbindForLegacyBridgingModesMessage parent, MacAddress value)
		{
			// The assignment goes through the message's setter, so null throws
			// ArgumentNullException and an equal value raises no event.
			parent.Link = value;
		}
	}
	#endregion
	#region Field Descriptor: ClientMac / Response
	internal class PppoeSessionUnbindForLegacyBridgingModes_Response_ClientMacFieldDescriptor
		:   FieldDescriptor<MacAddress, PppoeSessionUnbindForLegacyBridgingModesMessage>
	{
		public PppoeSessionUnbindForLegacyBridgingModes_Response_ClientMacFieldDescriptor()
		    :   base("ClientMac", "Client MAC", "Client MAC address")
		{ }
		public override MacAddress GetValue(PppoeSessionUnbindForLegacyBridgingModesMessage parent)
		{
			return parent.ClientMac;
		}
		public override void SetValue(PppoeSessionUnbindForLegacyBridgingModesMessage parent, MacAddress value)
		{
			parent.ClientMac = value;
		}
	}
	#endregion
	#region Field Descriptor: SessionId / Response
	internal class PppoeSessionUnbindForLegacyBridgingModes_Response_SessionIdFieldDescriptor
		:   FieldDescriptor<ushort, PppoeSessionUnbindForLegacyBridgingModesMessage>
	{
		public PppoeSessionUnbindForLegacyBridgingModes_Response_SessionIdFieldDescriptor()
		    :   base("SessionId", "Session ID", "Client PPPoE session ID")
		{ }
		/// <summary>
		/// The session ID is a 16-bit value, matching the two bytes the message packs for it.
		/// </summary>
		public override ushort GetValue(PppoeSessionUnbindForLegacyBridgingModesMessage parent)
		{
			return parent.SessionId;
		}
		public override void SetValue(PppoeSessionUnbindForLegacyBridgingModesMessage parent, ushort value)
		{
			// Through the message's setter, an unchanged value is ignored without raising
			// PropertyChanged.
			parent.SessionId = value;
		}
	}
	#endregion
}
