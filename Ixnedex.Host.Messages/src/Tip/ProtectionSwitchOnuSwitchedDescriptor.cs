/*
 * Registers the protection-switch ONU-switched message, ID 32810, with the message framework,
 * giving it no request type and no converters. Each field descriptor lets generic code get or set
 * one property of ProtectionSwitchOnuSwitchedMessage. GetAllFields and GetResponseFields both list
 * OnuMac, PSReason and PSState, the order in which the message packs them.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// This is used to use the internal message registration library to send ProtectionSwitchOnuSwitched s
	/// </summary>
	internal class ProtectionSwitchOnuSwitchedDescriptor
		: MessageDescriptor
	{
		#region Construction
		/// <summary>
		/// The null request type registers only a message that arrives from the OLT; 32810 must
		/// match the message class's MessageID, and the description is left empty.
		/// </summary>
		public ProtectionSwitchOnuSwitchedDescriptor()
			: base(  null
				,	typeof(ProtectionSwitchOnuSwitchedMessage)
				,	(ushort)32810
				,	"ProtectionSwitchOnuSwitched"
				,	"Protection Switch ONU Switched"
				,	""
				,	Categories.ProtectionSwitching
			)
		{ }
		#endregion

		#region IMessageDescriptor Members

		/// <summary>
		/// No converters are registered in either direction; each call returns a new empty array.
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
		/// New descriptor instances are built on every call, in the message's wire order.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[]
			{
 				new ProtectionSwitchOnuSwitched_Response_OnuMacFieldDescriptor()
				,new ProtectionSwitchOnuSwitched_Response_PSReasonFieldDescriptor()
				,new ProtectionSwitchOnuSwitched_Response_PSStateFieldDescriptor()
			};
			return fields;
		}
		/// <summary>
		/// Every field belongs to the response, so the list matches GetAllFields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			IFieldDescriptor[] fields = new IFieldDescriptor[]
			{
 				new ProtectionSwitchOnuSwitched_Response_OnuMacFieldDescriptor()
				,new ProtectionSwitchOnuSwitched_Response_PSReasonFieldDescriptor()
				,new ProtectionSwitchOnuSwitched_Response_PSStateFieldDescriptor()
			};
			return fields;
		}
	}
	//------------------------------------------------------------------
	#region Field Descriptor: OnuMac / Response
	internal class ProtectionSwitchOnuSwitched_Response_OnuMacFieldDescriptor
		:   FieldDescriptor<MacAddress, ProtectionSwitchOnuSwitchedMessage>
	{
		public ProtectionSwitchOnuSwitched_Response_OnuMacFieldDescriptor()
		    :   base("OnuMac", "ONU MAC", "ONU MAC Address")
		{ }
		/// <summary>
		/// Returns the message's own MacAddress object, so changes made to it change the message.
		/// </summary>
		public override MacAddress GetValue(ProtectionSwitchOnuSwitchedMessage parent)
		{
			return parent.OnuMac;
		}
		public override void SetValue(ProtectionSwitchOnuSwitchedMessage parent, MacAddress value)
		{
			// Goes through the message's setter, which rejects null and skips the event when
			// nothing changes.
			parent.OnuMac = value;
		}
	}
	#endregion
	#region Field Descriptor: PSReason / Response
	internal class ProtectionSwitchOnuSwitched_Response_PSReasonFieldDescriptor
		:   FieldDescriptor<PSReason, ProtectionSwitchOnuSwitchedMessage>
	{
		public ProtectionSwitchOnuSwitched_Response_PSReasonFieldDescriptor()
		    :   base("PSReason", "PS Reason", "Prot Switch Reason")
		{ }
		/// <summary>
		/// The reason is an enum that the message packs as a single byte.
		/// </summary>
		public override PSReason GetValue(ProtectionSwitchOnuSwitchedMessage parent)
		{
			return parent.PSReason;
		}
		public override void SetValue(ProtectionSwitchOnuSwitchedMessage parent, PSReason value)
		{
			// Setting an unchanged reason raises no PropertyChanged.
			parent.PSReason = value;
		}
	}
	#endregion
	#region Field Descriptor: PSState / Response
	internal class ProtectionSwitchOnuSwitched_Response_PSStateFieldDescriptor
		:   FieldDescriptor<PSState, ProtectionSwitchOnuSwitchedMessage>
	{
		public ProtectionSwitchOnuSwitched_Response_PSStateFieldDescriptor()
		    :   base("PSState", "PS State", "Prot Switch State")
		{ }
		/// <summary>
		/// The state is an enum that the message packs as two bytes.
		/// </summary>
		public override PSState GetValue(ProtectionSwitchOnuSwitchedMessage parent)
		{
			return parent.PSState;
		}
		public override void SetValue(ProtectionSwitchOnuSwitchedMessage parent, PSState value)
		{
			parent.PSState = value;
		}
	}
	#endregion
}
