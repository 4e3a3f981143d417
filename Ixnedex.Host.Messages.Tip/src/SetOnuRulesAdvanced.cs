/*
 * These types define the wire messages that carry ONU rule data. SetOnuRulesAdvancedResponse has
 * message ID 183, and the delete request and response both have ID 184. Each message writes its
 * fields to a BinaryWriter in a fixed order, reads them back in that same order, and sums the same
 * widths in GetByteLength. SetOnuRulesAdvancedDescriptor describes message 183 to the message
 * framework: its names, its field accessors and its converters. The field accessors work by
 * testing a parent object against up to six message types. The converters forward to the ToXxx
 * methods, which copy the port, and where present the flags and rules, into a sibling message.
 * DeleteOnuRulesAdvancedRequest.Send wraps the reply in a SendResult that checks the reply's port
 * against the request's port.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Reply to message 183; its only field is the ONU port, so its wire form is just the packed
	/// PortLabel.
	/// </summary>
	public sealed  class  SetOnuRulesAdvancedResponse
		: PackableBase
		, IMessageResponse
	{
		/// <summary>
		/// Starts non-null, and the setter refuses null, so Pack, Equals and Clone can use OnuPort
		/// without a null check.
		/// </summary>
		private PortLabel onuPort = new PortLabel();
		public SetOnuRulesAdvancedResponse()
		{
		}
#region Fields
		public PortLabel OnuPort { get { return (onuPort); } set { if (value == null) throw new ArgumentNullException(); onuPort = value; } }
#endregion
#region Identity
		/// <summary>
		/// Must agree with the 183 that SetOnuRulesAdvancedDescriptor.MessageID returns.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 183; } }
#endregion

		/// <summary>
		/// Typed overload that compares only the port; it does not override object.Equals, and a
		/// null argument gives false.
		/// </summary>
		public bool Equals(SetOnuRulesAdvancedResponse other)
		{
			if (other == null)
				return false;
			return OnuPort.Equals(other.OnuPort);
		}
		/// <summary>
		/// Pack and Unpack must walk the fields in the same order; here there is just the port.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			OnuPort.Unpack(reader);
		}
		/// <summary>
		/// Must equal the number of bytes Pack writes, which here is the port's own length.
		/// </summary>
		public int GetByteLength()
		{
			var result = 0;
			result += OnuPort.GetByteLength();
			return (result);
		}
		/// <summary>
		/// Gives the copy the result of OnuPort.Clone() instead of this instance's PortLabel
		/// reference.
		/// </summary>
		public SetOnuRulesAdvancedResponse Clone()
		{
			var result = new SetOnuRulesAdvancedResponse();
			result.OnuPort = OnuPort.Clone();
			return (result);
		}
		object ICloneable.Clone()
		{
			return (Clone());
		}
		/// <summary>
		/// Only the port carries over, so the new get request addresses the same ONU port as this
		/// reply.
		/// </summary>
		public GetOnuRulesAdvancedRequest ToGetRequest()
		{
			var result = new GetOnuRulesAdvancedRequest();
			result.OnuPort = OnuPort.Clone();
			return (result);
		}
		public DeleteOnuRulesAdvancedResponse ToDeleteResponse()
		{
			var result = new DeleteOnuRulesAdvancedResponse();
			result.OnuPort = OnuPort.Clone();
			return (result);
		}
	}
}
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Metadata for message 183: display names, category, converters between related message types,
	/// and field accessors that the framework uses on message objects.
	/// </summary>
	internal sealed class  SetOnuRulesAdvancedDescriptor
		: MessageDescriptor
	{
		public override Type RequestType { get { return (typeof(SetOnuRulesAdvancedRequest)); } }
		public override Type ResponseType { get  { return (typeof(SetOnuRulesAdvancedResponse)); } }
		public override UInt16 MessageID { get { return (183); } }
		public override String ShortName { get { return ("SetOnuRulesAdvanced"); } }
		public override String LongName { get { return ("Set ONU Rules, Advanced"); } }
		public override String Description { get { return ("Manage ONU rules"); } }
		public override ICategory Category { get  { return (Categories.Classification); } }
		/// <summary>
		/// Each converter pairs a display name with one of the static wrappers below, and each call
		/// to the getter builds a new array.
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{ 
			get 
			{
				var _generated_result = new IMessageConverter[] {
				new MessageConverter<SetOnuRulesAdvancedRequest, GetOnuRulesAdvancedResponse>("To Get ONU Rules, Advanced Response", ToGetResponse),
				new MessageConverter<SetOnuRulesAdvancedRequest, DeleteOnuRulesAdvancedRequest>("To Delete ONU Rules, Advanced Request", ToDeleteRequest)};
				return (_generated_result);
			}
		}
		/// <summary>
		/// Response-side converters that map a set reply to a get request or to a delete response
		/// for the same port.
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{ 
			get 
			{
				var _generated_result = new IMessageConverter[] {
				new MessageConverter<SetOnuRulesAdvancedResponse, GetOnuRulesAdvancedRequest>("To Get ONU Rules, Advanced Request", ToGetRequest),
				new MessageConverter<SetOnuRulesAdvancedResponse, DeleteOnuRulesAdvancedResponse>("To Delete ONU Rules, Advanced Response", ToDeleteResponse)};
				return (_generated_result);
			}
		}
		/// <summary>
		/// These wrappers give MessageConverter a method group typed on the exact source message;
		/// each one only forwards to that message's ToXxx method.
		/// </summary>
		private static GetOnuRulesAdvancedResponse ToGetResponse(SetOnuRulesAdvancedRequest source) { return (source.ToGetResponse()); }
		private static DeleteOnuRulesAdvancedRequest ToDeleteRequest(SetOnuRulesAdvancedRequest source) { return (source.ToDeleteRequest()); }
		private static GetOnuRulesAdvancedRequest ToGetRequest(SetOnuRulesAdvancedResponse source) { return (source.ToGetRequest()); }
		private static DeleteOnuRulesAdvancedResponse ToDeleteResponse(SetOnuRulesAdvancedResponse source) { return (source.ToDeleteResponse()); }
		/// <summary>
		/// Four fields in wire order: port, flags, rule count, rules.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			var _generated_result = new IFieldDescriptor[] { 
				new OnuPortIDFieldDescriptor(),
				new FlagsResponseFieldDescriptor(),
				new RulesCountResponseFieldDescriptor(),
				new RulesResponseFieldDescriptor()};
			return (_generated_result);
		}
		
		/// <summary>
		/// The port is the only ID field; it is the value that
		/// DeleteOnuRulesAdvancedRequest.SendResult compares between request and reply.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			var _generated_result = new IFieldDescriptor[] { 
				new OnuPortIDFieldDescriptor()};
			return (_generated_result);
		}
		
		/// <summary>
		/// Same four fields as GetAllFields, in the same order.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			var _generated_result = new IFieldDescriptor[] { 
				new OnuPortIDFieldDescriptor(),
				new FlagsResponseFieldDescriptor(),
				new RulesCountResponseFieldDescriptor(),
				new RulesResponseFieldDescriptor()};
			return (_generated_result);
		}
		
		/// <summary>
		/// Only the port, which matches the single field of the response classes in this file.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			var _generated_result = new IFieldDescriptor[] { 
				new OnuPortIDFieldDescriptor()};
			return (_generated_result);
		}

		/// <summary>
		/// Tests the parent against the get, set and delete request and response types in turn with
		/// `as`; the first match supplies or receives the port. A null parent throws
		/// ArgumentNullException, and any other type throws ArgumentException.
		/// </summary>
		private class   OnuPortIDFieldDescriptor
			: FieldDescriptor<PortLabel>
		{
			public override String ShortName { get  { return ("OnuPort"); } }
			public override String LongName { get  { return ("ONU Port"); } }
			public override String Description { get  { return ("ONU port to which the rules apply"); } }
			public override PortLabel GetValue(Object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				var request = parent as GetOnuRulesAdvancedRequest;
				if (request != null)
					return (request.OnuPort);
				var response = parent as GetOnuRulesAdvancedResponse;
				if (response != null)
					return (response.OnuPort);
				var response1 = parent as SetOnuRulesAdvancedRequest;
				if (response1 != null)
					return (response1.OnuPort);
				var response2 = parent as SetOnuRulesAdvancedResponse;
				if (response2 != null)
					return (response2.OnuPort);
				var response3 = parent as DeleteOnuRulesAdvancedRequest;
				if (response3 != null)
					return (response3.OnuPort);
				var response4 = parent as DeleteOnuRulesAdvancedResponse;
				if (response4 != null)
					return (response4.OnuPort);
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// For the types shown here, assignment goes through the OnuPort setter, so a null
			/// value throws ArgumentNullException there.
			/// </summary>
			public override void SetValue(Object parent, PortLabel value)
			{ 
				if (parent == null)
					throw new ArgumentNullException("parent");
				var request = parent as GetOnuRulesAdvancedRequest;
				if (request != null)
				{
					request.OnuPort = value;
					return;
				}
				var response = parent as GetOnuRulesAdvancedResponse;
				if (response != null)
				{
					response.OnuPort = value;
					return;
				}
				var response1 = parent as SetOnuRulesAdvancedRequest;
				if (response1 != null)
				{
					response1.OnuPort = value;
					return;
				}
				var response2 = parent as SetOnuRulesAdvancedResponse;
				if (response2 != null)
				{
					response2.OnuPort = value;
					return;
				}
				var response3 = parent as DeleteOnuRulesAdvancedRequest;
				if (response3 != null)
				{
					response3.OnuPort = value;
					return;
				}
				var response4 = parent as DeleteOnuRulesAdvancedResponse;
				if (response4 != null)
				{
					response4.OnuPort = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		} 
		/// <summary>
		/// Only the get response, the set request and the delete request are checked; any other
		/// parent, including the set and delete responses, throws ArgumentException.
		/// </summary>
		private class   FlagsResponseFieldDescriptor
			: FieldDescriptor<OnuGlobalRulesFlags>
		{
			public override String ShortName { get  { return ("Flags"); } }
			public override String LongName { get  { return ("Flags"); } }
			public override String Description { get  { return ("Global flags to modify what happens when rules are applied"); } }
			public override OnuGlobalRulesFlags GetValue(Object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				var response = parent as GetOnuRulesAdvancedResponse;
				if (response != null)
					return (response.Flags);
				var response1 = parent as SetOnuRulesAdvancedRequest;
				if (response1 != null)
					return (response1.Flags);
				var response2 = parent as DeleteOnuRulesAdvancedRequest;
				if (response2 != null)
					return (response2.Flags);
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(Object parent, OnuGlobalRulesFlags value)
			{ 
				if (parent == null)
					throw new ArgumentNullException("parent");
				var response = parent as GetOnuRulesAdvancedResponse;
				if (response != null)
				{
					response.Flags = value;
					return;
				}
				var response1 = parent as SetOnuRulesAdvancedRequest;
				if (response1 != null)
				{
					response1.Flags = value;
					return;
				}
				var response2 = parent as DeleteOnuRulesAdvancedRequest;
				if (response2 != null)
				{
					response2.Flags = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		} 
		/// <summary>
		/// Read-only: CanSetValue is false and there is no SetValue override. The value follows
		/// Rules, so it changes only when Rules changes.
		/// </summary>
		private class   RulesCountResponseFieldDescriptor
			: FieldDescriptor<Byte>
		{
			public override String ShortName { get  { return ("RulesCount"); } }
			public override String LongName { get  { return ("Rules Count"); } }
			public override String Description { get  { return ("Number of elements in Rules"); } }
			public override Boolean CanSetValue { get { return (false); } }
			public override Byte GetValue(Object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				var response = parent as GetOnuRulesAdvancedResponse;
				if (response != null)
					return (response.RulesCount);
				var response1 = parent as SetOnuRulesAdvancedRequest;
				if (response1 != null)
					return (response1.RulesCount);
				var response2 = parent as DeleteOnuRulesAdvancedRequest;
				if (response2 != null)
					return (response2.RulesCount);
				throw new ArgumentException("parent was not of correct type for this field");
			}
		} 
		/// <summary>
		/// Gives access to the rule list for the three message types that carry rules; GetListInfo
		/// links this list to RulesCountResponseFieldDescriptor.
		/// </summary>
		private class   RulesResponseFieldDescriptor
			: FieldDescriptor<BoundedList<OnuRuleEntry>>
		{
			public override String ShortName { get  { return ("Rules"); } }
			public override String LongName { get  { return ("Rules"); } }
			public override String Description { get  { return ("ONU rule entries"); } }
			/// <summary>
			/// RulesCount is given as the list's count field, with no extra settings passed.
			/// </summary>
			public override IListFieldInfo GetListInfo() { return (new ListFieldInfo<OnuRuleEntry>(null, null, new RulesCountResponseFieldDescriptor())); }
			public override BoundedList<OnuRuleEntry> GetValue(Object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");
				var response = parent as GetOnuRulesAdvancedResponse;
				if (response != null)
					return (response.Rules);
				var response1 = parent as SetOnuRulesAdvancedRequest;
				if (response1 != null)
					return (response1.Rules);
				var response2 = parent as DeleteOnuRulesAdvancedRequest;
				if (response2 != null)
					return (response2.Rules);
				throw new ArgumentException("parent was not of correct type for this field");
			}
			/// <summary>
			/// On DeleteOnuRulesAdvancedRequest this goes through the Rules setter, which throws on
			/// null and on a list whose MinimumEntries or MaximumEntries differ from the current
			/// list.
			/// </summary>
			public override void SetValue(Object parent, BoundedList<OnuRuleEntry> value)
			{ 
				if (parent == null)
					throw new ArgumentNullException("parent");
				var response = parent as GetOnuRulesAdvancedResponse;
				if (response != null)
				{
					response.Rules = value;
					return;
				}
				var response1 = parent as SetOnuRulesAdvancedRequest;
				if (response1 != null)
				{
					response1.Rules = value;
					return;
				}
				var response2 = parent as DeleteOnuRulesAdvancedRequest;
				if (response2 != null)
				{
					response2.Rules = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		} 
	}
}
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message 184 request. Wire layout: the port, one flags byte, one count byte, then each rule
	/// entry packed in list order.
	/// </summary>
	public sealed  class  DeleteOnuRulesAdvancedRequest
		: PackableBase
		, IMessageRequest
	{
		private PortLabel onuPort = new PortLabel();
		private OnuGlobalRulesFlags flags;
		/// <summary>
		/// Created here so Rules is never null, and its bounds become the ones every later
		/// replacement must match.
		/// </summary>
		private BoundedList<OnuRuleEntry> rules = new BoundedList<OnuRuleEntry>();
		public DeleteOnuRulesAdvancedRequest()
		{
			// A default-constructed request has no flags set.
			flags = OnuGlobalRulesFlags.None;
		}
		/// <summary>
		/// Runs this() first so the rule list exists before AddRange appends to it; the port goes
		/// through its null-checking setter.
		/// </summary>
		public DeleteOnuRulesAdvancedRequest(PortLabel onuPort, OnuGlobalRulesFlags flags, IEnumerable<OnuRuleEntry> rules) : this()
		{
			OnuPort = onuPort;
			Flags = flags;
			Rules.AddRange(rules);
		}
#region Fields
		public PortLabel OnuPort { get { return (onuPort); } set { if (value == null) throw new ArgumentNullException(); onuPort = value; } }
		public OnuGlobalRulesFlags Flags { get { return (flags); } set { flags = (value); } }
		/// <summary>
		/// Calculated from Rules.Count on each read and narrowed to a byte, the width that Pack
		/// writes.
		/// </summary>
		public Byte RulesCount { get { return ((Byte)Rules.Count); } }
		/// <summary>
		/// A replacement list must have exactly the current MinimumEntries and MaximumEntries,
		/// otherwise it throws ArgumentException, so the bounds set at construction never change.
		/// </summary>
		public BoundedList<OnuRuleEntry> Rules { get { return (rules); } set { if (value == null) throw new ArgumentNullException(); if (value.MinimumEntries != rules.MinimumEntries || value.MaximumEntries != rules.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); rules = value; } }
#endregion
#region Identity
		/// <summary>
		/// Same ID as DeleteOnuRulesAdvancedResponse, which pairs the request with its reply.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 184; } }
#endregion

		/// <summary>
		/// Passes a new, empty DeleteOnuRulesAdvancedResponse to receive the reply, and wraps the
		/// outcome in SendResult, whose constructor checks the port. The overloads differ only in
		/// how the timeout is given.
		/// </summary>
		public SendResult Send(OltCommunication olt)
		{
			return (new SendResult(olt.Send(this, new DeleteOnuRulesAdvancedResponse())));
		}
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return (new SendResult(olt.Send(this, new DeleteOnuRulesAdvancedResponse(), timeout)));
		}
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return (new SendResult(olt.Send(this, new DeleteOnuRulesAdvancedResponse(), timeoutMs)));
		}
		/// <summary>
		/// Flags are boxed to Object before comparison, and rules are compared entry by entry
		/// through EntriesEqual; null gives false.
		/// </summary>
		public Boolean Equals(DeleteOnuRulesAdvancedRequest other)
		{
			if (other == null)
				return false;
			return (OnuPort.Equals(other.OnuPort) && ((Object)Flags).Equals(other.Flags) && Rules.EntriesEqual(other.Rules));
		}
		/// <summary>
		/// The count byte comes before the entries so that Unpack knows how many to read; this
		/// order must match Unpack exactly.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);
			writer.Write((byte)Flags);
			writer.Write(RulesCount);
			for (int i = 0; i < Rules.Count; ++i)
				Rules[i].Pack(writer);
		}
		/// <summary>
		/// Reads the port, the flags byte and the count byte, then clears Rules and unpacks entries
		/// until Rules.Count reaches the count. A count of 3 reads three entries, and a count of 0
		/// leaves Rules empty. The flags byte is cast to the enum without checking its value.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			OnuPort.Unpack(reader);
			Flags = (OnuGlobalRulesFlags)reader.ReadByte();
			var rulesCount = reader.ReadByte();
			Rules.Clear();
			while (Rules.Count < rulesCount)
			{
				var item = new OnuRuleEntry();
				item.Unpack(reader);
				Rules.Add(item);
			}
		}
		/// <summary>
		/// Port length, plus 1 for flags and 1 for the count, plus each entry's length. For
		/// example, a port of P bytes and two entries of E bytes each give P + 2 + 2E.
		/// </summary>
		public int GetByteLength()
		{
			var result = 0;
			result += OnuPort.GetByteLength();
			result += 1;
			result += 1;
			for (int i = 0; i < Rules.Count; ++i)
				result += Rules[i].GetByteLength();
			return (result);
		}
		/// <summary>
		/// The cloned list is assigned through the Rules setter, so it must keep this list's entry
		/// bounds or the assignment throws.
		/// </summary>
		public DeleteOnuRulesAdvancedRequest Clone()
		{
			var result = new DeleteOnuRulesAdvancedRequest();
			result.OnuPort = OnuPort.Clone();
			result.Flags = Flags;
			result.Rules = Rules.Clone();
			return (result);
		}
		object ICloneable.Clone()
		{
			return (Clone());
		}
		/// <summary>
		/// Copies the port, the flags and a clone of the rules into the get response of the same
		/// family.
		/// </summary>
		public GetOnuRulesAdvancedResponse ToGetResponse()
		{
			var result = new GetOnuRulesAdvancedResponse();
			result.OnuPort = OnuPort.Clone();
			result.Flags = Flags;
			result.Rules = Rules.Clone();
			return (result);
		}
		/// <summary>
		/// Same copy as ToGetResponse, but into a set request.
		/// </summary>
		public SetOnuRulesAdvancedRequest ToSetRequest()
		{
			var result = new SetOnuRulesAdvancedRequest();
			result.OnuPort = OnuPort.Clone();
			result.Flags = Flags;
			result.Rules = Rules.Clone();
			return (result);
		}
		/// <summary>
		/// The result of a call to Send()
		/// </summary>
		public sealed class SendResult
			: SendMessageResponse
		{
			/// <summary>
			/// On success, the reply's port must equal the request's port; otherwise
			/// IDFieldMismatchException reports both values. A failed send skips the check, so
			/// Response is only cast after IsSuccess.
			/// </summary>
			internal SendResult(SendMessageResponse result) : base(result)
			{
				if (IsSuccess && !Request.OnuPort.Equals(Response.OnuPort))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
			}
			/// <summary>
			/// The outgoing message of the call to Send()
			/// </summary>
			public new DeleteOnuRulesAdvancedRequest Request { get { return ((DeleteOnuRulesAdvancedRequest)base.Request); } }
			/// <summary>
			/// The incoming message of the call to Send()
			/// </summary>
			public new DeleteOnuRulesAdvancedResponse Response { get { return ((DeleteOnuRulesAdvancedResponse)base.Response); } } 
		}
	}
}
namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Message 184 reply, which carries only the ONU port; its structure mirrors
	/// SetOnuRulesAdvancedResponse.
	/// </summary>
	public sealed  class  DeleteOnuRulesAdvancedResponse
		: PackableBase
		, IMessageResponse
	{
		private PortLabel onuPort = new PortLabel();
		public DeleteOnuRulesAdvancedResponse()
		{
		}
#region Fields
		/// <summary>
		/// Rejects null, so the port initialised above never becomes null.
		/// </summary>
		public PortLabel OnuPort { get { return (onuPort); } set { if (value == null) throw new ArgumentNullException(); onuPort = value; } }
#endregion
#region Identity
		ushort IMessagePart.MessageID { get { return 184; } }
#endregion

		/// <summary>
		/// Compares only the port; a null argument gives false.
		/// </summary>
		public bool Equals(DeleteOnuRulesAdvancedResponse other)
		{
			if (other == null)
				return false;
			return OnuPort.Equals(other.OnuPort);
		}
		/// <summary>
		/// The wire form is the packed port alone, and Unpack reads back exactly that.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);
		}
		public override void Unpack(BinaryReader reader)
		{
			OnuPort.Unpack(reader);
		}
		public int GetByteLength()
		{
			var result = 0;
			result += OnuPort.GetByteLength();
			return (result);
		}
		/// <summary>
		/// Gives the copy OnuPort.Clone() instead of this instance's PortLabel reference.
		/// </summary>
		public DeleteOnuRulesAdvancedResponse Clone()
		{
			var result = new DeleteOnuRulesAdvancedResponse();
			result.OnuPort = OnuPort.Clone();
			return (result);
		}
		object ICloneable.Clone()
		{
			return (Clone());
		}
		/// <summary>
		/// Only the port is copied into the get request.
		/// </summary>
		public GetOnuRulesAdvancedRequest ToGetRequest()
		{
			var result = new GetOnuRulesAdvancedRequest();
			result.OnuPort = OnuPort.Clone();
			return (result);
		}
		/// <summary>
		/// Only the port is copied into the set response.
		/// </summary>
		public SetOnuRulesAdvancedResponse ToSetResponse()
		{
			var result = new SetOnuRulesAdvancedResponse();
			result.OnuPort = OnuPort.Clone();
			return (result);
		}
	}
}
