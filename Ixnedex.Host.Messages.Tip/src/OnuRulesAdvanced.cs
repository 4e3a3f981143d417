using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Return the ONU rules for an ONU port.
	/// </summary>
	public sealed class GetOnuRulesAdvancedResponse : PackableBase, IMessageResponse, IEquatable<GetOnuRulesAdvancedResponse>
	{
		private PortLabel onuPort;

		private OnuGlobalRulesFlags flags;

		private BoundedList<OnuRuleEntry> rules;

		/// <summary>
		/// Default constructor; initialize fields to their defaults.
		/// </summary>
		public GetOnuRulesAdvancedResponse()
		{
			this.onuPort = new PortLabel();
			this.flags = OnuGlobalRulesFlags.None;
			this.rules = new BoundedList<OnuRuleEntry>();
		}

		/// <summary>
		/// ONU port to which the rules apply
		/// </summary>
		public PortLabel OnuPort
		{
			get { return onuPort; }
			set
			{
				if (value == null) throw new ArgumentNullException();
				onuPort = value;
			}
		}

		/// <summary>
		/// Global flags to modify what happens when rules are applied
		/// </summary>
		public OnuGlobalRulesFlags Flags
		{
			get { return flags; }
			set { flags = value; }
		}

		/// <summary>
		/// Number of elements in Rules
		/// </summary>
		public byte RulesCount
		{
			get
			{
				// The wire carries the count in one byte, so the value runs from 0 to 255. Pack
				// writes this value followed by every entry in Rules.
				return (byte)Rules.Count;
			}
		}

		/// <summary>
		/// ONU rule entries
		/// </summary>
		public BoundedList<OnuRuleEntry> Rules
		{
			get { return rules; }
			set
			{
				if (value == null) throw new ArgumentNullException();
				// A replacement list must have the same entry bounds as the one it replaces. This
				// keeps the limits set by the default constructor, whichever way the list is
				// assigned: setter, Clone or conversion.
				if ((value.MinimumEntries != rules.MinimumEntries) || (value.MaximumEntries != rules.MaximumEntries)) throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
				rules = value;
			}
		}

		ushort IMessagePart.MessageID
		{
			// The ID of the get message. It must equal MessageID in GetOnuRulesAdvancedDescriptor
			// so the response is matched to its descriptor.
			get { return 182; }
		}

		/// <summary>
		/// Returns true if this object is equal to the other object.
		/// </summary>
		/// <param name="other">the other object to compare with</param>
		/// <returns>true if the objects are equal</returns>
		public bool Equals(GetOnuRulesAdvancedResponse other)
		{
			if (other == null) return false;
			// Rules are compared entry by entry through EntriesEqual rather than by list
			// reference, so two messages built separately with the same rules compare equal.
			return (OnuPort.Equals(other.OnuPort)) &&
				(Flags.Equals(other.Flags)) &&
				(Rules.EntriesEqual(other.Rules));
		}

		/// <summary>
		/// Write the arguments for this message into a stream that can be
		/// transmitted by the host system.
		/// </summary>
		/// <param name="writer">The BinaryWriter that wraps the target stream.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The field order must match Unpack and the GetByteLength sum: port, one flags byte,
			// one count byte, then each rule entry. Reordering any of these breaks both the peer
			// and the length calculation.
			OnuPort.Pack(writer);
			writer.Write((byte)Flags);
			writer.Write(RulesCount);
			for (int i = 0; i < Rules.Count; i++)
			{
				Rules[i].Pack(writer);
			}
		}

		/// <summary>
		/// Update this object from a byte stream.
		/// </summary>
		/// <param name="reader">The BinaryReader that wraps the target stream.</param>
		public override void Unpack(BinaryReader reader)
		{
			OnuPort.Unpack(reader);
			Flags = (OnuGlobalRulesFlags)reader.ReadByte();
			byte rulesCount = reader.ReadByte();
			// The list is cleared before reading, so unpacking into a used object replaces its
			// rules rather than appending to them. A count of zero leaves the list empty and reads
			// no entries.
			Rules.Clear();
			// Reads exactly the count taken from the wire. If the stream ends early, the reader
			// throws partway through and the rules read so far stay in the list.
			while (Rules.Count < rulesCount)
			{
				OnuRuleEntry item = new OnuRuleEntry();
				item.Unpack(reader);
				Rules.Add(item);
			}
		}

		/// <summary>
		/// Determine the number of bytes utilized when this object is packed into a
		/// BinaryWriter
		/// </summary>
		/// <returns>the count of bytes</returns>
		public int GetByteLength()
		{
			int result = 0;
			result += OnuPort.GetByteLength();
			// One byte for Flags, since Pack writes it as a single byte.
			result += 1;
			// One byte for RulesCount. For example, a port of 4 bytes and two 10-byte rules give 4
			// + 1 + 1 + 20 = 26.
			result += 1;
			for (int i = 0; i < Rules.Count; i++)
			{
				result += Rules[i].GetByteLength();
			}
			return result;
		}

		/// <summary>
		/// Create a copy of this object.
		/// </summary>
		/// <returns>a copy of this object</returns>
		public GetOnuRulesAdvancedResponse Clone()
		{
			GetOnuRulesAdvancedResponse result = new GetOnuRulesAdvancedResponse();
			// The port and the rules are cloned, not shared. Editing the copy therefore leaves
			// this object unchanged, as long as the list Clone copies its entries.
			result.OnuPort = this.OnuPort.Clone();
			result.Flags = this.Flags;
			result.Rules = this.Rules.Clone();
			return result;
		}
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Create a message request from this object, copying all fields that can be shared.
		/// </summary>
		/// <returns>a message created from this object, with shared fields copied.</returns>
		public SetOnuRulesAdvancedRequest ToSetRequest()
		{
			// The request is built with the default constructor first, so its list bounds match
			// those of the cloned rules and the Rules setter accepts them.
			SetOnuRulesAdvancedRequest result = new SetOnuRulesAdvancedRequest();
			// The set and delete requests get their own copies of the port and rules, so editing
			// the new request does not change this response.
			result.OnuPort = this.OnuPort.Clone();
			result.Flags = this.Flags;
			result.Rules = this.Rules.Clone();
			return result;
		}

		/// <summary>
		/// Create a message request from this object, copying all fields that can be shared.
		/// </summary>
		/// <returns>a message created from this object, with shared fields copied.</returns>
		public DeleteOnuRulesAdvancedRequest ToDeleteRequest()
		{
			DeleteOnuRulesAdvancedRequest result = new DeleteOnuRulesAdvancedRequest();
			result.OnuPort = this.OnuPort.Clone();
			result.Flags = this.Flags;
			result.Rules = this.Rules.Clone();
			return result;
		}
	}

	internal sealed class GetOnuRulesAdvancedDescriptor : MessageDescriptor
	{
		public override Type RequestType
		{
			get { return typeof(GetOnuRulesAdvancedRequest); }
		}

		public override Type ResponseType
		{
			get { return typeof(GetOnuRulesAdvancedResponse); }
		}

		public override ushort MessageID
		{
			// Must match the ID reported by GetOnuRulesAdvancedResponse.
			get { return 182; }
		}

		public override string ShortName
		{
			get { return "GetOnuRulesAdvanced"; }
		}

		public override string LongName
		{
			get { return "Get ONU Rules, Advanced"; }
		}

		public override string Description
		{
			get { return "Manage ONU rules"; }
		}

		public override ICategory Category
		{
			get { return Categories.Classification; }
		}

		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// Lets a get request be turned into a set or delete response. The port is the only
				// field these forms share.
				return new IMessageConverter[]
{
						new MessageConverter<GetOnuRulesAdvancedRequest, SetOnuRulesAdvancedResponse>("To Set ONU Rules, Advanced Response", 0xB7, new MessagePartConverter<GetOnuRulesAdvancedRequest, SetOnuRulesAdvancedResponse>(ToSetResponse)),
						new MessageConverter<GetOnuRulesAdvancedRequest, DeleteOnuRulesAdvancedResponse>("To Delete ONU Rules, Advanced Response", 0xB8, new MessagePartConverter<GetOnuRulesAdvancedRequest, DeleteOnuRulesAdvancedResponse>(ToDeleteResponse)),
};
			}
		}

		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[]
{
						new MessageConverter<GetOnuRulesAdvancedResponse, SetOnuRulesAdvancedRequest>("To Set ONU Rules, Advanced Request", 0xB7, new MessagePartConverter<GetOnuRulesAdvancedResponse, SetOnuRulesAdvancedRequest>(ToSetRequest)),
						new MessageConverter<GetOnuRulesAdvancedResponse, DeleteOnuRulesAdvancedRequest>("To Delete ONU Rules, Advanced Request", 0xB8, new MessagePartConverter<GetOnuRulesAdvancedResponse, DeleteOnuRulesAdvancedRequest>(ToDeleteRequest)),
};
			}
		}

		static private SetOnuRulesAdvancedResponse ToSetResponse(GetOnuRulesAdvancedRequest source)
		{
			return source.ToSetResponse();
		}

		static private DeleteOnuRulesAdvancedResponse ToDeleteResponse(GetOnuRulesAdvancedRequest source)
		{
			return source.ToDeleteResponse();
		}

		static private SetOnuRulesAdvancedRequest ToSetRequest(GetOnuRulesAdvancedResponse source)
		{
			return source.ToSetRequest();
		}

		static private DeleteOnuRulesAdvancedRequest ToDeleteRequest(GetOnuRulesAdvancedResponse source)
		{
			return source.ToDeleteRequest();
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[]
{
					new OnuPortIDFieldDescriptor(),
					new FlagsResponseFieldDescriptor(),
					new RulesCountResponseFieldDescriptor(),
					new RulesResponseFieldDescriptor(),
};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
{
					new OnuPortIDFieldDescriptor(),
};
		}

		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
{
					new OnuPortIDFieldDescriptor(),
};
		}

		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			{
					new OnuPortIDFieldDescriptor(),
					new FlagsResponseFieldDescriptor(),
					new RulesCountResponseFieldDescriptor(),
					new RulesResponseFieldDescriptor(),
			};
		}

		class OnuPortIDFieldDescriptor : FieldDescriptor<PortLabel>
		{
			public override string ShortName
			{
				get { return "OnuPort"; }
			}

			public override string LongName
			{
				get { return "ONU Port"; }
			}

			public override string Description
			{
				get { return "ONU port to which the rules apply"; }
			}

			public override PortLabel GetValue(object parent)
			{
				// The port field is shared by all six get, set and delete forms, so one descriptor
				// serves each of them. Any other type is rejected.
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetOnuRulesAdvancedRequest) return ((GetOnuRulesAdvancedRequest)parent).OnuPort;
				if (parent is GetOnuRulesAdvancedResponse) return ((GetOnuRulesAdvancedResponse)parent).OnuPort;
				if (parent is SetOnuRulesAdvancedRequest) return ((SetOnuRulesAdvancedRequest)parent).OnuPort;
				if (parent is SetOnuRulesAdvancedResponse) return ((SetOnuRulesAdvancedResponse)parent).OnuPort;
				if (parent is DeleteOnuRulesAdvancedRequest) return ((DeleteOnuRulesAdvancedRequest)parent).OnuPort;
				if (parent is DeleteOnuRulesAdvancedResponse) return ((DeleteOnuRulesAdvancedResponse)parent).OnuPort;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, PortLabel value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetOnuRulesAdvancedRequest) { ((GetOnuRulesAdvancedRequest)parent).OnuPort = value; return; }
				if (parent is GetOnuRulesAdvancedResponse) { ((GetOnuRulesAdvancedResponse)parent).OnuPort = value; return; }
				if (parent is SetOnuRulesAdvancedRequest) { ((SetOnuRulesAdvancedRequest)parent).OnuPort = value; return; }
				if (parent is SetOnuRulesAdvancedResponse) { ((SetOnuRulesAdvancedResponse)parent).OnuPort = value; return; }
				if (parent is DeleteOnuRulesAdvancedRequest) { ((DeleteOnuRulesAdvancedRequest)parent).OnuPort = value; return; }
				if (parent is DeleteOnuRulesAdvancedResponse) { ((DeleteOnuRulesAdvancedResponse)parent).OnuPort = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		class FlagsResponseFieldDescriptor : FieldDescriptor<OnuGlobalRulesFlags>
		{
			public override string ShortName
			{
				get { return "Flags"; }
			}

			public override string LongName
			{
				get { return "Flags"; }
			}

			public override string Description
			{
				get { return "Global flags to modify what happens when rules are applied"; }
			}

			public override OnuGlobalRulesFlags GetValue(object parent)
			{
				// Only the get response and the set and delete requests carry flags. The other
				// forms fall through to the exception.
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetOnuRulesAdvancedResponse) return ((GetOnuRulesAdvancedResponse)parent).Flags;
				if (parent is SetOnuRulesAdvancedRequest) return ((SetOnuRulesAdvancedRequest)parent).Flags;
				if (parent is DeleteOnuRulesAdvancedRequest) return ((DeleteOnuRulesAdvancedRequest)parent).Flags;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, OnuGlobalRulesFlags value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetOnuRulesAdvancedResponse) { ((GetOnuRulesAdvancedResponse)parent).Flags = value; return; }
				if (parent is SetOnuRulesAdvancedRequest) { ((SetOnuRulesAdvancedRequest)parent).Flags = value; return; }
				if (parent is DeleteOnuRulesAdvancedRequest) { ((DeleteOnuRulesAdvancedRequest)parent).Flags = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		class RulesCountResponseFieldDescriptor : FieldDescriptor<byte>
{
			public override string ShortName
				{
					get { return "RulesCount"; }
				}

			public override string LongName
				{
					get { return "Rules Count"; }
				}

			public override string Description
				{
					get { return "Number of elements in Rules"; }
				}

			/// <summary>
			/// The count is derived from Rules and cannot be set. It changes only when entries are
			/// added or removed.
			/// </summary>
			public override bool CanSetValue { get { return false; } }

			public override byte GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetOnuRulesAdvancedResponse) return ((GetOnuRulesAdvancedResponse)parent).RulesCount;
				if (parent is SetOnuRulesAdvancedRequest) return ((SetOnuRulesAdvancedRequest)parent).RulesCount;
				if (parent is DeleteOnuRulesAdvancedRequest) return ((DeleteOnuRulesAdvancedRequest)parent).RulesCount;
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		class RulesResponseFieldDescriptor : FieldDescriptor<BoundedList<OnuRuleEntry>>
{
			public override string ShortName
				{
					get { return "Rules"; }
				}

			public override string LongName
				{
					get { return "Rules"; }
				}

			public override string Description
				{
					get { return "ONU rule entries"; }
				}

			public override IListFieldInfo GetListInfo()
			{
				// Describes each element of the Rules list for tools that edit list fields.
				return new ListFieldInfo<OnuRuleEntry>(null, null, new RulesResponseFieldDescriptor(), null);
			}

			public override BoundedList<OnuRuleEntry> GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetOnuRulesAdvancedResponse) return ((GetOnuRulesAdvancedResponse)parent).Rules;
				if (parent is SetOnuRulesAdvancedRequest) return ((SetOnuRulesAdvancedRequest)parent).Rules;
				if (parent is DeleteOnuRulesAdvancedRequest) return ((DeleteOnuRulesAdvancedRequest)parent).Rules;
				throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, BoundedList<OnuRuleEntry> value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent is GetOnuRulesAdvancedResponse) { ((GetOnuRulesAdvancedResponse)parent).Rules = value; return; }
				if (parent is SetOnuRulesAdvancedRequest) { ((SetOnuRulesAdvancedRequest)parent).Rules = value; return; }
				if (parent is DeleteOnuRulesAdvancedRequest) { ((DeleteOnuRulesAdvancedRequest)parent).Rules = value; return; }
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}

	/// <summary>
	/// Manage ONU rules.
	/// </summary>
	public sealed class SetOnuRulesAdvancedRequest : PackableBase, IMessageRequest, IEquatable<SetOnuRulesAdvancedRequest>
	{
		private PortLabel onuPort;

		private OnuGlobalRulesFlags flags;

		private BoundedList<OnuRuleEntry> rules;

		/// <summary>
		/// Default constructor; initialize fields to their defaults.
		/// </summary>
		public SetOnuRulesAdvancedRequest()
		{
			this.onuPort = new PortLabel();
			this.flags = OnuGlobalRulesFlags.None;
			this.rules = new BoundedList<OnuRuleEntry>();
		}

		/// <summary>
		/// Convenience constructor; initialize all fields.
		/// </summary>
		/// <param name="onuPort">ONU port to which the rules apply</param>
		/// <param name="flags">Global flags to modify what happens when rules are applied</param>
		/// <param name="rules">ONU rule entries</param>
		public SetOnuRulesAdvancedRequest(PortLabel onuPort, OnuGlobalRulesFlags flags, IEnumerable<OnuRuleEntry> rules)
			: this()
		{
			// Goes through the property setters, so a null port throws ArgumentNullException.
			OnuPort = onuPort;
			Flags = flags;
			// The rules are added to the list made by the default constructor, so its bounds apply
			// to them.
			Rules.AddRange(rules);
		}

		/// <summary>
		/// ONU port to which the rules apply
		/// </summary>
		public PortLabel OnuPort
		{
			get { return onuPort; }
			set
			{
				if (value == null) throw new ArgumentNullException();
				onuPort = value;
			}
		}

		/// <summary>
		/// Global flags to modify what happens when rules are applied
		/// </summary>
		public OnuGlobalRulesFlags Flags
		{
			get { return flags; }
			set { flags = value; }
		}

		/// <summary>
		/// Number of elements in Rules
		/// </summary>
		public byte RulesCount
		{
			get
			{
				// The count is one byte on the wire, from 0 to 255, and Pack writes it just before
				// the entries.
				return (byte)Rules.Count;
			}
		}

		/// <summary>
		/// ONU rule entries
		/// </summary>
		public BoundedList<OnuRuleEntry> Rules
		{
			get { return rules; }
			set
			{
				if (value == null) throw new ArgumentNullException();
				// Same bounds rule as the response: only a list with matching MinimumEntries and
				// MaximumEntries may replace the current one.
				if ((value.MinimumEntries != rules.MinimumEntries) || (value.MaximumEntries != rules.MaximumEntries)) throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
				rules = value;
			}
		}

		ushort IMessagePart.MessageID
		{
			// The set request uses ID 183. The request converters in the get descriptor pass 0xB7,
			// which is the same number.
			get { return 183; }
		}

		/// <summary>
		/// Send this message and wait for a response using the target system.
		/// </summary>
		/// <param name="olt">the connection to the OLT device</param>
		/// <returns>a SendResult storing the request, response and any errors that may have occurred</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt)
		{
			// A new empty response object is supplied to be filled from the reply. The SendResult
			// constructor then checks that the reply names the same port.
			return new SendResult(olt.Send(this, new SetOnuRulesAdvancedResponse()));
		}

		/// <summary>
		/// Send this message and wait for a response using the target system.
		/// </summary>
		/// <param name="olt">the connection to the OLT device</param>
		/// <param name="timeout">a TimeSpan of the maximum time to wait for a response</param>
		/// <returns>a SendResult storing the request, response and any errors that may have occurred</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new SetOnuRulesAdvancedResponse(), timeout));
		}

		/// <summary>
		/// Send this message and wait for a response using the target system.
		/// </summary>
		/// <param name="olt">the connection to the OLT device</param>
		/// <param name="timeoutMs">the maximum time in milliseconds to wait for a response</param>
		/// <returns>a SendResult storing the request, response and any errors that may have occurred</returns>
		public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new SetOnuRulesAdvancedResponse(), timeoutMs));
		}

		/// <summary>
		/// Represents the result of sending this message to an OLT.
		/// </summary>
		public sealed class SendResult : OltCommunicationLib.SendMessageResponse
		{
			internal SendResult(OltCommunicationLib.SendMessageResponse result)
				: base(result)
			{
				// The port is compared only when the exchange succeeded. On failure the response
				// may be missing or incomplete, and the caller reads the errors from the base
				// result instead.
				if (IsSuccess)
				{
					// A successful reply must name the same ONU port as the request. A mismatch
					// throws here, during construction, so a caller never gets a SendResult whose
					// reply belongs to another port.
					if (!Request.OnuPort.Equals(Response.OnuPort))
					{
						throw new IDFieldMismatchException(String.Format("ID field mismatch! OnuPort value was {0}, is now {1}", Request.OnuPort, Response.OnuPort));
					}
				}
			}

			/// <summary>
			/// Read-only access to the request portion of the response.
			/// </summary>
			public SetOnuRulesAdvancedRequest Request
			{
				// The casts rely on Send always pairing this request type with a
				// SetOnuRulesAdvancedResponse.
				get { return (SetOnuRulesAdvancedRequest)base.Request; }
			}

			/// <summary>
			/// Read-only access to the response portion of the response.
			/// </summary>
			public SetOnuRulesAdvancedResponse Response
			{
				get { return (SetOnuRulesAdvancedResponse)base.Response; }
			}
		}

		/// <summary>
		/// Returns true if this object is equal to the other object.
		/// </summary>
		/// <param name="other">the other object to compare with</param>
		/// <returns>true if the objects are equal</returns>
		public bool Equals(SetOnuRulesAdvancedRequest other)
		{
			if (other == null) return false;
			return (OnuPort.Equals(other.OnuPort)) &&
				(Flags.Equals(other.Flags)) &&
				(Rules.EntriesEqual(other.Rules));
		}

		/// <summary>
		/// Write the arguments for this message into a stream that can be
		/// transmitted by the host system.
		/// </summary>
		/// <param name="writer">The BinaryWriter that wraps the target stream.</param>
		public override void Pack(BinaryWriter writer)
		{
			// The wire order is port, flags byte, count byte, then the entries. It must stay in
			// step with Unpack and GetByteLength.
			OnuPort.Pack(writer);
			writer.Write((byte)Flags);
			writer.Write(RulesCount);
			for (int i = 0; i < Rules.Count; i++)
			{
				Rules[i].Pack(writer);
			}
		}

		/// <summary>
		/// Update this object from a byte stream.
		/// </summary>
		/// <param name="reader">The BinaryReader that wraps the target stream.</param>
		public override void Unpack(BinaryReader reader)
		{
			OnuPort.Unpack(reader);
			Flags = (OnuGlobalRulesFlags)reader.ReadByte();
			byte rulesCount = reader.ReadByte();
			// The list is cleared first, so the object afterwards holds only the entries from this
			// stream.
			Rules.Clear();
			while (Rules.Count < rulesCount)
			{
				OnuRuleEntry item = new OnuRuleEntry();
				item.Unpack(reader);
				Rules.Add(item);
			}
		}

		/// <summary>
		/// Determine the number of bytes utilized when this object is packed into a
		/// BinaryWriter
		/// </summary>
		/// <returns>the count of bytes</returns>
		public int GetByteLength()
		{
			int result = 0;
			result += OnuPort.GetByteLength();
			// One byte for the flags, then one for the count. The entries are added in the loop
			// below.
			result += 1;
			result += 1;
			for (int i = 0; i < Rules.Count; i++)
			{
				result += Rules[i].GetByteLength();
			}
			return result;
		}

		/// <summary>
		/// Create a copy of this object.
		/// </summary>
		/// <returns>a copy of this object</returns>
		public SetOnuRulesAdvancedRequest Clone()
		{
			SetOnuRulesAdvancedRequest result = new SetOnuRulesAdvancedRequest();
			result.OnuPort = this.OnuPort.Clone();
			result.Flags = this.Flags;
			result.Rules = this.Rules.Clone();
			return result;
		}
		object System.ICloneable.Clone()
		{
			return this.Clone();
		}

		/// <summary>
		/// Create a message response from this object, copying all fields that can be shared.
		/// </summary>
		/// <returns>a message created from this object, with shared fields copied.</returns>
		public GetOnuRulesAdvancedResponse ToGetResponse()
		{
			GetOnuRulesAdvancedResponse result = new GetOnuRulesAdvancedResponse();
			result.OnuPort = this.OnuPort.Clone();
			result.Flags = this.Flags;
			result.Rules = this.Rules.Clone();
			return result;
		}

		/// <summary>
		/// Create a message request from this object, copying all fields that can be shared.
		/// </summary>
		/// <returns>a message created from this object, with shared fields copied.</returns>
		public DeleteOnuRulesAdvancedRequest ToDeleteRequest()
		{
			DeleteOnuRulesAdvancedRequest result = new DeleteOnuRulesAdvancedRequest();
			result.OnuPort = this.OnuPort.Clone();
			result.Flags = this.Flags;
			result.Rules = this.Rules.Clone();
			return result;
		}
	}
}
