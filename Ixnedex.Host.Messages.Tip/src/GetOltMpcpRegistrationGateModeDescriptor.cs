/*
 * Maps the get and set gate-mode messages onto the generic descriptor model. Nested field
 * descriptors read and write each field by casting an untyped parent object to whichever concrete
 * message type it is. The outer descriptor exposes those descriptors in groups for identifying,
 * request and response use. Tooling picks a group, then calls GetValue or SetValue with a message
 * instance: a null parent raises ArgumentNullException, and a parent of an unlisted type raises
 * ArgumentException. Two converters turn a get request or a get response into the matching set
 * message by calling methods on the message classes themselves.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Describes message 390 to generic tooling. Field descriptors are shared with the set message,
	/// so each accessor accepts several message types.
	/// </summary>
	internal sealed class GetOltMpcpRegistrationGateModeDescriptor : MessageDescriptor
	{
		#region Fields
/// <summary>
/// Port is present in all four messages, so this accessor handles every request and response type.
/// </summary>
private class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
{
	/// <summary>
	/// ShortName and LongName both return "Port" here, unlike the other fields, where LongName
	/// splits the words, as GateMode becomes Gate Mode.
	/// </summary>
	public override string ShortName
	{
		get { return "Port"; }
	}

	public override string LongName
	{
		get { return "Port"; }
	}

	public override string Description
	{
		get { return "OLT EPON port to control"; }
	}

	/// <summary>
	/// Tests the parent against each of the four message types in turn and returns Port from the
	/// first match; for example, a SetOltMpcpRegistrationGateModeResponse fails three checks and is
	/// read on the fourth.
	/// </summary>
	public override PortLabel GetValue(object parent)
	{
		if (parent == null) { throw new ArgumentNullException("parent"); }
		if (parent is GetOltMpcpRegistrationGateModeRequest) { return ((GetOltMpcpRegistrationGateModeRequest)parent).Port; }
		if (parent is GetOltMpcpRegistrationGateModeResponse) { return ((GetOltMpcpRegistrationGateModeResponse)parent).Port; }
		if (parent is SetOltMpcpRegistrationGateModeRequest) { return ((SetOltMpcpRegistrationGateModeRequest)parent).Port; }
		if (parent is SetOltMpcpRegistrationGateModeResponse) { return ((SetOltMpcpRegistrationGateModeResponse)parent).Port; }
		// Any other type throws instead of returning a default, so a wrong parent is never
		// mistaken for a real port value.
		throw new ArgumentException("parent was not of correct type for this field");
	}

	/// <summary>
	/// Uses the same four type checks as GetValue but assigns instead of reading; each branch
	/// returns at once, so the trailing throw is reached only by a type not listed.
	/// </summary>
	public override void SetValue(object parent, PortLabel value)
	{
		if (parent == null) { throw new ArgumentNullException("parent"); }
		if (parent is GetOltMpcpRegistrationGateModeRequest) { ((GetOltMpcpRegistrationGateModeRequest)parent).Port = value; return; }
		if (parent is GetOltMpcpRegistrationGateModeResponse) { ((GetOltMpcpRegistrationGateModeResponse)parent).Port = value; return; }
		if (parent is SetOltMpcpRegistrationGateModeRequest) { ((SetOltMpcpRegistrationGateModeRequest)parent).Port = value; return; }
		if (parent is SetOltMpcpRegistrationGateModeResponse) { ((SetOltMpcpRegistrationGateModeResponse)parent).Port = value; return; }
		throw new ArgumentException("parent was not of correct type for this field");
	}
}
/// <summary>
/// Only the get response and the set request carry the gate mode. Both requests-without-data and
/// the set response are rejected.
/// </summary>
private class GateModeResponseFieldDescriptor : FieldDescriptor<MpcpRegGateMode>
{
	public override string ShortName
	{
		get { return "GateMode"; }
	}

	public override string LongName
	{
		get { return "Gate Mode"; }
	}

	public override string Description
	{
		get { return "Gate mode to use"; }
	}

	/// <summary>
	/// Accepts two of the four types; a non-null GetOltMpcpRegistrationGateModeRequest matches
	/// neither check and ends in ArgumentException.
	/// </summary>
	public override MpcpRegGateMode GetValue(object parent)
	{
		if (parent == null) { throw new ArgumentNullException("parent"); }
		if (parent is GetOltMpcpRegistrationGateModeResponse) { return ((GetOltMpcpRegistrationGateModeResponse)parent).GateMode; }
		if (parent is SetOltMpcpRegistrationGateModeRequest) { return ((SetOltMpcpRegistrationGateModeRequest)parent).GateMode; }
		throw new ArgumentException("parent was not of correct type for this field");
	}

	/// <summary>
	/// Writes use the same two types as reads, so a value can only be stored on a message that can
	/// also report it back.
	/// </summary>
	public override void SetValue(object parent, MpcpRegGateMode value)
	{
		if (parent == null) { throw new ArgumentNullException("parent"); }
		if (parent is GetOltMpcpRegistrationGateModeResponse) { ((GetOltMpcpRegistrationGateModeResponse)parent).GateMode = value; return; }
		if (parent is SetOltMpcpRegistrationGateModeRequest) { ((SetOltMpcpRegistrationGateModeRequest)parent).GateMode = value; return; }
		throw new ArgumentException("parent was not of correct type for this field");
	}
}
/// <summary>
/// Accepts the same two parent types as the gate mode field; the unsigned 32-bit value is read and
/// written without any range check here, so every UInt32 passes through.
/// </summary>
private class LastDelayUsResponseFieldDescriptor : FieldDescriptor<UInt32>
{
	public override string ShortName
	{
		get { return "LastDelayUs"; }
	}

	public override string LongName
	{
		get { return "Last Delay Us"; }
	}

	public override string Description
	{
		get { return "Time to give the ONU to respond with Reg ACK after last gate"; }
	}

	public override UInt32 GetValue(object parent)
	{
		if (parent == null) { throw new ArgumentNullException("parent"); }
		if (parent is GetOltMpcpRegistrationGateModeResponse) { return ((GetOltMpcpRegistrationGateModeResponse)parent).LastDelayUs; }
		if (parent is SetOltMpcpRegistrationGateModeRequest) { return ((SetOltMpcpRegistrationGateModeRequest)parent).LastDelayUs; }
		throw new ArgumentException("parent was not of correct type for this field");
	}

	public override void SetValue(object parent, UInt32 value)
	{
		if (parent == null) { throw new ArgumentNullException("parent"); }
		if (parent is GetOltMpcpRegistrationGateModeResponse) { ((GetOltMpcpRegistrationGateModeResponse)parent).LastDelayUs = value; return; }
		if (parent is SetOltMpcpRegistrationGateModeRequest) { ((SetOltMpcpRegistrationGateModeRequest)parent).LastDelayUs = value; return; }
		throw new ArgumentException("parent was not of correct type for this field");
	}
}
/// <summary>
/// The count is derived from the list length, so tooling cannot set it. Changing it means editing
/// Gates.
/// </summary>
private class GatesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
{
	public override string ShortName
	{
		get { return "GatesCount"; }
	}

	public override string LongName
	{
		get { return "Gates Count"; }
	}

	public override string Description
	{
		get { return "Number of elements in Gates"; }
	}

	/// <summary>
	/// Tooling that checks this flag treats the count as read-only, which is why this class
	/// overrides only GetValue.
	/// </summary>
	public override bool CanSetValue { get { return false; } }

	/// <summary>
	/// Returns the message's GatesCount property rather than counting Gates in this method, so the
	/// value shown is whatever that property reports.
	/// </summary>
	public override UInt16 GetValue(object parent)
	{
		if (parent == null) { throw new ArgumentNullException("parent"); }
		if (parent is GetOltMpcpRegistrationGateModeResponse) { return ((GetOltMpcpRegistrationGateModeResponse)parent).GatesCount; }
		if (parent is SetOltMpcpRegistrationGateModeRequest) { return ((SetOltMpcpRegistrationGateModeRequest)parent).GatesCount; }
		throw new ArgumentException("parent was not of correct type for this field");
	}
}
/// <summary>
/// Exposes the gate list as a single field; its element count is described by a separate
/// descriptor, which GetListInfo hands to list tooling.
/// </summary>
private class GatesResponseFieldDescriptor : FieldDescriptor<BoundedList<MpcpGateInfo>>
{
	public override string ShortName
	{
		get { return "Gates"; }
	}

	public override string LongName
	{
		get { return "Gates"; }
	}

	public override string Description
	{
		get { return "Gate sequence description"; }
	}


	public override IListFieldInfo GetListInfo()
	{
		// List tooling is given GatesCount as the list's count field. The null arguments are
		// left as they stand.
		return new ListFieldInfo<MpcpGateInfo>(null, null, new GatesCountResponseFieldDescriptor(), null);
	}

	/// <summary>
	/// Returns whatever the Gates property yields; no copy is made in this method.
	/// </summary>
	public override BoundedList<MpcpGateInfo> GetValue(object parent)
	{
		if (parent == null) { throw new ArgumentNullException("parent"); }
		if (parent is GetOltMpcpRegistrationGateModeResponse) { return ((GetOltMpcpRegistrationGateModeResponse)parent).Gates; }
		if (parent is SetOltMpcpRegistrationGateModeRequest) { return ((SetOltMpcpRegistrationGateModeRequest)parent).Gates; }
		throw new ArgumentException("parent was not of correct type for this field");
	}

	/// <summary>
	/// Replaces the whole list object; because the count descriptor has no setter, a change in
	/// length can only come through this list.
	/// </summary>
	public override void SetValue(object parent, BoundedList<MpcpGateInfo> value)
	{
		if (parent == null) { throw new ArgumentNullException("parent"); }
		if (parent is GetOltMpcpRegistrationGateModeResponse) { ((GetOltMpcpRegistrationGateModeResponse)parent).Gates = value; return; }
		if (parent is SetOltMpcpRegistrationGateModeRequest) { ((SetOltMpcpRegistrationGateModeRequest)parent).Gates = value; return; }
		throw new ArgumentException("parent was not of correct type for this field");
	}
}
		#endregion

		/// <summary>
		/// RequestType and ResponseType name only the get pair; the set types reach this descriptor
		/// only through the field accessors and the converters.
		/// </summary>
		public override Type RequestType { get { return typeof(GetOltMpcpRegistrationGateModeRequest); } }

		public override Type ResponseType { get { return typeof(GetOltMpcpRegistrationGateModeResponse); } }

		/// <summary>
		/// The converters below pass 391 for the set message, one above this get message's 390.
		/// </summary>
		public override UInt16 MessageID { get { return 390; } }

		public override string ShortName
		{
			get { return "GetOltMpcpRegistrationGateMode"; }
		}

		public override string LongName
		{
			get { return "Get OLT MPCP Registration Gate Mode"; }
		}

		public override string Description
		{
			get { return "Manage OLT MPCP registration gate timing"; }
		}

		public override ICategory Category
		{
			get { return Categories.OltManagement; }
		}

		/// <summary>
		/// Builds a new array each time the property is read, so no caller shares or can alter
		/// another caller's sequence.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// A get request maps to the set response (391), since both carry only the port.
				return new IMessageConverter[] {
					new MessageConverter<GetOltMpcpRegistrationGateModeRequest, SetOltMpcpRegistrationGateModeResponse>("To Set OLT MPCP Registration Gate Mode Response", 391, ToSetResponse),
				};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				// A get response maps to a set request, so read settings can be sent back
				// unchanged.
				return new IMessageConverter[] {
					new MessageConverter<GetOltMpcpRegistrationGateModeResponse, SetOltMpcpRegistrationGateModeRequest>("To Set OLT MPCP Registration Gate Mode Request", 391, ToSetRequest),
				};
			}
		}

		/// <summary>
		/// Delegates to the request's own ToSetResponse, which gives the converter a static method
		/// of the exact source-to-target shape it takes.
		/// </summary>
		private static SetOltMpcpRegistrationGateModeResponse ToSetResponse(GetOltMpcpRegistrationGateModeRequest source)
		{
			return source.ToSetResponse();
		}

		/// <summary>
		/// Delegates to the response's ToSetRequest in the same way, so the field copying is
		/// defined on the message class and not here.
		/// </summary>
		private static SetOltMpcpRegistrationGateModeRequest ToSetRequest(GetOltMpcpRegistrationGateModeResponse source)
		{
			return source.ToSetRequest();
		}

		/// <summary>
		/// Lists every field once, in the same order as GetResponseFields; new descriptor instances
		/// are built on each call, which is harmless because none of them holds state.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
				new GateModeResponseFieldDescriptor(),
				new LastDelayUsResponseFieldDescriptor(),
				new GatesCountResponseFieldDescriptor(),
				new GatesResponseFieldDescriptor(),
			};
		}

		/// <summary>
		/// Port is the only identifying field, and it is also the only field a get request carries.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
			};
		}

		/// <summary>
		/// Because Port is the only request field, the same descriptor serves both as the ID field
		/// and as the request field; GetAllFields and GetResponseFields add the four gate fields
		/// after it.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
			};
		}

		/// <summary>
		/// The order here follows the wire order used by Pack.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new PortIDFieldDescriptor(),
				new GateModeResponseFieldDescriptor(),
				new LastDelayUsResponseFieldDescriptor(),
				new GatesCountResponseFieldDescriptor(),
				new GatesResponseFieldDescriptor(),
			};
		}
	}
}
