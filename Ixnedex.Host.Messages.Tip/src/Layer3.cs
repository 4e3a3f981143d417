using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	#region GetL3StaticEntries as GetL3StaticEntriesRequest


	/// <summary>
	/// ID record for GetL3StaticEntries
	/// </summary>
	internal sealed class GetL3StaticEntriesDescriptor : MessageDescriptor
	{
		/// <summary>Type of request message</summary>
		public override Type RequestType { get { return typeof(GetL3StaticEntriesRequest); } }
		/// <summary>Type of response message</summary>
		public override Type ResponseType { get { return typeof(GetL3StaticEntriesResponse); } }
		/// <summary>ID value of the message</summary>
		public override ushort MessageID { get { return 0xB0; } }
		/// <summary>Short name of message</summary>
		public override string ShortName { get { return "GetL3StaticEntries"; } }
		/// <summary>Long name of message</summary>
		public override string LongName { get { return "L3 Get Static Entries"; } }
		/// <summary>Description of message</summary>
		public override string Description { get { return "Get OLT L3 static entries"; } }
		/// <summary>Category</summary>
		public override ICategory Category { get { return Categories.Layer3; } }

		/// <summary>Get converters used for request</summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] {}; }
		}
		/// <summary>Get converters used for response</summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] {}; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// The field list joins request and response fields; Target comes first as the only ID
			// field.
			return new IFieldDescriptor[] {new TargetIDFieldDescriptor(), new ReservedResponseFieldDescriptor(), new EntriesCountResponseFieldDescriptor(), new EntriesResponseFieldDescriptor(), };
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {new TargetIDFieldDescriptor(), };
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {new TargetIDFieldDescriptor(), };
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {new TargetIDFieldDescriptor(), new ReservedResponseFieldDescriptor(), new EntriesCountResponseFieldDescriptor(), new EntriesResponseFieldDescriptor(), };
		}

		/// <summary>
		/// Field Descriptor for the Target ID field
		/// </summary>
		private class TargetIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName { get { return "Target"; } }
			public override string LongName { get { return "Target"; } }
			public override string Description { get { return "Target OLT logical link"; } }

			/// <summary>Get value of field</summary>
			public override MacAddress GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// Target is shared by request and response, so both types are accepted; any other
				// parent throws.
				if (parent != null && typeof(GetL3StaticEntriesRequest).IsAssignableFrom(parent.GetType())) return ((GetL3StaticEntriesRequest)parent).Target;
				if (parent != null && typeof(GetL3StaticEntriesResponse).IsAssignableFrom(parent.GetType())) return ((GetL3StaticEntriesResponse)parent).Target;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>Set value of field</summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetL3StaticEntriesRequest).IsAssignableFrom(parent.GetType())) ((GetL3StaticEntriesRequest)parent).Target = value;
				else if (parent != null && typeof(GetL3StaticEntriesResponse).IsAssignableFrom(parent.GetType())) ((GetL3StaticEntriesResponse)parent).Target = value;
				else throw new ArgumentException("parent was not of correct type for this field");
			}


		}

		/// <summary>
		/// Field Descriptor for the Reserved Response ushort
		/// </summary>
		private class ReservedResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "Reserved"; } }
			public override string LongName { get { return "Reserved"; } }
			public override string Description { get { return "Reserved -- do not use"; } }

			/// <summary>Get value of field</summary>
			public override UInt16 GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetL3StaticEntriesResponse).IsAssignableFrom(parent.GetType())) return ((GetL3StaticEntriesResponse)parent).Reserved;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>Set value of field</summary>
			public override void SetValue(object parent, UInt16 value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetL3StaticEntriesResponse).IsAssignableFrom(parent.GetType())) ((GetL3StaticEntriesResponse)parent).Reserved = value;
				else throw new ArgumentException("parent was not of correct type for this field");
			}


		}

		/// <summary>
		/// Field Descriptor for the Entries Count ushort
		/// </summary>
		private class EntriesCountResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "EntriesCount"; } }
			public override string LongName { get { return "Entries Count"; } }
			public override string Description { get { return "Number of elements in Entries"; } }

			/// <summary>
			/// The count is derived from the list, so it can be read but never set directly.
			/// </summary>
			public override bool CanSetValue { get { return false; } }
			/// <summary>Get value of field</summary>
			public override UInt16 GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// Only the response has a count, so a request parent throws ArgumentException.
				if (parent != null && typeof(GetL3StaticEntriesResponse).IsAssignableFrom(parent.GetType())) return ((GetL3StaticEntriesResponse)parent).EntriesCount;

				throw new ArgumentException("parent was not of correct type for this field");
			}

		}

		/// <summary>
		/// Field Descriptor for the Entries list field
		/// </summary>
		private class EntriesResponseFieldDescriptor : FieldDescriptor<BoundedList<OltL3EntryData>>
		{
			public override string ShortName { get { return "Entries"; } }
			public override string LongName { get { return "Entries"; } }
			public override string Description { get { return "Dynamic entries"; } }

			/// <summary>
			/// The list info ties the list to the EntriesCount field and passes no limits.
			/// </summary>
			public override IListFieldInfo GetListInfo() { return new ListFieldInfo<OltL3EntryData>(null, null, new EntriesCountResponseFieldDescriptor(), null); } 
			/// <summary>Get value of field</summary>
			public override BoundedList<OltL3EntryData> GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetL3StaticEntriesResponse).IsAssignableFrom(parent.GetType())) return ((GetL3StaticEntriesResponse)parent).Entries;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>Set value of field</summary>
			public override void SetValue(object parent, BoundedList<OltL3EntryData> value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(GetL3StaticEntriesResponse).IsAssignableFrom(parent.GetType())) ((GetL3StaticEntriesResponse)parent).Entries = value;
				else throw new ArgumentException("parent was not of correct type for this field");
			}

		}

	}
	#endregion

    #region DeleteL3StaticEntries as DeleteL3StaticEntriesRequest

	/// <summary>
	/// Request contents of DeleteL3StaticEntries message
	/// </summary>
	public sealed class DeleteL3StaticEntriesRequest : PackableBase, IMessageRequest, IEquatable<DeleteL3StaticEntriesRequest>
	{


		#region Data portion of message

		private MacAddress target; // Target OLT logical link

		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public DeleteL3StaticEntriesRequest()
			: base()
		{

			// Starts with an empty address so Unpack has an object to fill in place.
			target = new MacAddress { };
		}

		/// <summary>
		/// Constructor with all fields specified
		/// </summary>
		/// <param name="target">Target OLT logical link</param>
		public DeleteL3StaticEntriesRequest(MacAddress target)
			: this()
		{
			Target = target;
		}

		/// <summary>
		///  Target OLT logical link
		/// </summary>
		public MacAddress Target
		{
			get { return target; }
			set
			{
				// Target may never be null, so Pack, Equals and the SendResult check can call it
				// without a null test.
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				target = value;
			}
		}

		/// <summary>
		/// The unique message ID for this message type
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0xB1; } }

		/// <summary>
		/// Sends the message to the OLT.
		/// </summary>
		/// <param name="olt">The OLT object to send to.</param>
		/// <returns>Response object. If null, nothing was sent (most likely because olt was null)</returns>
		public SendResult Send(OltCommunication olt)
		{
			// olt is dereferenced directly, so a null olt throws NullReferenceException here
			// before anything is sent.
			return new SendResult(olt.Send(this, new DeleteL3StaticEntriesResponse()));
		}

		/// <summary>
		/// Sends the message to the OLT.
		/// </summary>
		/// <param name="olt">The OLT object to send to.</param>
		/// <param name="timeout">The amount of time to wait for a response message.</param>
		/// <returns>Response object. If olt is null, this will be null (without waiting the timeout.)</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeleteL3StaticEntriesResponse(), timeout));
		}

		/// <summary>
		/// Sends the message to the OLT.
		/// </summary>
		/// <param name="olt">The OLT object to send to.</param>
		/// <param name="timeoutMs">The number of milliseconds to wait for a response message.</param>
		/// <returns>Response object. If olt is null, this will be null (without waiting the timeout.)</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteL3StaticEntriesResponse(), timeoutMs));
		}

		/// <summary>
		/// The result of a send to OLT.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// A success whose response names a different link than the request is turned into
				// an exception, so callers never see a reply for the wrong target as a success.
				if (IsSuccess && !Request.Target.Equals(Response.Target))
				{
					throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
				}

			}

			/// <summary>
			/// Hides the base property with the concrete request type; the cast holds because Send
			/// always passes this request.
			/// </summary>
			public new DeleteL3StaticEntriesRequest Request { get { return (DeleteL3StaticEntriesRequest)base.Request; } }

			/// <summary>
			/// The cast holds because Send always passes a new DeleteL3StaticEntriesResponse to be
			/// filled.
			/// </summary>
			public new DeleteL3StaticEntriesResponse Response { get { return (DeleteL3StaticEntriesResponse)base.Response; } }


		}

		/// <summary>
		/// Compare to another object of the same type
		/// </summary>
		public bool Equals(DeleteL3StaticEntriesRequest other)
		{
			if ((object)other == null) return false;

			if (!Target.Equals(other.Target)) return false;

			return true;
		}

		/// <summary>
		/// Pack contents into a buffer
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer); // Target OLT logical link
		}

		/// <summary>
		/// Unpack contents from a buffer
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{

			// Unpack fills the existing Target in place instead of replacing it.
			this.Target.Unpack(reader); // Target OLT logical link

		}

		/// <summary>
		/// Get length in bytes of field once serialized
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			// A MAC address is always six bytes on the wire.
			length += 6; // Target OLT logical link

			return length;
		}

		/// <summary>
		/// Create a deep copy
		/// </summary>
		public DeleteL3StaticEntriesRequest Clone()
		{
			var result = new DeleteL3StaticEntriesRequest();

			// Clones the address so the copy and the original never share one mutable Target.
			result.Target = this.Target.Clone(); ; // Target OLT logical link

			
			return result;
		}
		object ICloneable.Clone() { return Clone(); }
	}
	#endregion

	#region DeleteL3StaticEntries as DeleteL3StaticEntriesResponse

	/// <summary>
	/// Response contents of DeleteL3StaticEntries message
	/// </summary>
	public sealed class DeleteL3StaticEntriesResponse : PackableBase, IMessageResponse, IEquatable<DeleteL3StaticEntriesResponse>
	{

		#region Data portion of message

		private MacAddress target; // Target OLT logical link

		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public DeleteL3StaticEntriesResponse()
			: base()
		{

			target = new MacAddress { };
		}


		/// <summary>
		///  Target OLT logical link
		/// </summary>
		public MacAddress Target
		{
			get { return target; }
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				target = value;
			}
		}

		/// <summary>
		/// The unique message ID for this message type
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0xB1; } }

		/// <summary>
		/// Compare to another object of the same type
		/// </summary>
		public bool Equals(DeleteL3StaticEntriesResponse other)
		{
			// Only Target is compared; the response has no other data.
			if ((object)other == null) return false;

			if (!Target.Equals(other.Target)) return false;

			return true;
		}

		/// <summary>
		/// Pack contents into a buffer
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer); // Target OLT logical link
		}

		/// <summary>
		/// Unpack contents from a buffer
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{

			this.Target.Unpack(reader); // Target OLT logical link

		}

		/// <summary>
		/// Get length in bytes of field once serialized
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			length += 6; // Target OLT logical link

			return length;
		}

		/// <summary>
		/// Create a deep copy
		/// </summary>
		public DeleteL3StaticEntriesResponse Clone()
		{
			var result = new DeleteL3StaticEntriesResponse();

			result.Target = this.Target.Clone(); ; // Target OLT logical link

			
			return result;
		}
		object ICloneable.Clone() { return Clone(); }
	}
	#endregion

	/// <summary>
	/// ID record for DeleteL3StaticEntries
	/// </summary>
	internal sealed class DeleteL3StaticEntriesDescriptor : MessageDescriptor
	{
		/// <summary>Type of request message</summary>
		public override Type RequestType { get { return typeof(DeleteL3StaticEntriesRequest); } }
		/// <summary>Type of response message</summary>
		public override Type ResponseType { get { return typeof(DeleteL3StaticEntriesResponse); } }
		/// <summary>ID value of the message</summary>
		public override ushort MessageID { get { return 0xB1; } }
		/// <summary>Short name of message</summary>
		public override string ShortName { get { return "DeleteL3StaticEntries"; } }
		/// <summary>Long name of message</summary>
		public override string LongName { get { return "L3 Delete Static Entries"; } }
		/// <summary>Description of message</summary>
		public override string Description { get { return "Clear OLT L3 dynamic entries"; } }
		/// <summary>Category</summary>
		public override ICategory Category { get { return Categories.Layer3; } }

		/// <summary>Get converters used for request</summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] {}; }
		}
		/// <summary>Get converters used for response</summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] {}; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Target is the only field of both the request and the response for this message.
			return new IFieldDescriptor[] {new TargetIDFieldDescriptor(), };
		}
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {new TargetIDFieldDescriptor(), };
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {new TargetIDFieldDescriptor(), };
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {new TargetIDFieldDescriptor(), };
		}

		/// <summary>
		/// Field Descriptor for the Target ID field
		/// </summary>
		private class TargetIDFieldDescriptor : FieldDescriptor<MacAddress>
		{
			public override string ShortName { get { return "Target"; } }
			public override string LongName { get { return "Target"; } }
			public override string Description { get { return "Target OLT logical link"; } }

			/// <summary>Get value of field</summary>
			public override MacAddress GetValue(object parent)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				if (parent != null && typeof(DeleteL3StaticEntriesRequest).IsAssignableFrom(parent.GetType())) return ((DeleteL3StaticEntriesRequest)parent).Target;
				if (parent != null && typeof(DeleteL3StaticEntriesResponse).IsAssignableFrom(parent.GetType())) return ((DeleteL3StaticEntriesResponse)parent).Target;

				throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>Set value of field</summary>
			public override void SetValue(object parent, MacAddress value)
			{
				if (parent == null) throw new ArgumentNullException("parent");
				// Goes through the Target property, so a null value throws ArgumentNullException.
				if (parent != null && typeof(DeleteL3StaticEntriesRequest).IsAssignableFrom(parent.GetType())) ((DeleteL3StaticEntriesRequest)parent).Target = value;
				else if (parent != null && typeof(DeleteL3StaticEntriesResponse).IsAssignableFrom(parent.GetType())) ((DeleteL3StaticEntriesResponse)parent).Target = value;
				else throw new ArgumentException("parent was not of correct type for this field");
			}


		}

	}
	#region GetL3AllIPBridgingEntries as GetL3AllIPBridgingEntriesRequest

	/// <summary>
	/// Request contents of GetL3AllIPBridgingEntries message
	/// </summary>
	public sealed class GetL3AllIPBridgingEntriesRequest : PackableBase, IMessageRequest, IEquatable<GetL3AllIPBridgingEntriesRequest>
	{


		/// <summary>
		/// Constructor
		/// </summary>
		public GetL3AllIPBridgingEntriesRequest()
			: base()
		{

		}


		/// <summary>
		/// The unique message ID for this message type
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0xB2; } }

		/// <summary>
		/// Sends the message to the OLT.
		/// </summary>
		/// <param name="olt">The OLT object to send to.</param>
		/// <returns>Response object. If null, nothing was sent (most likely because olt was null)</returns>
		public SendResult Send(OltCommunication olt)
		{
			return new SendResult(olt.Send(this, new GetL3AllIPBridgingEntriesResponse()));
		}

		/// <summary>
		/// Sends the message to the OLT.
		/// </summary>
		/// <param name="olt">The OLT object to send to.</param>
		/// <param name="timeout">The amount of time to wait for a response message.</param>
		/// <returns>Response object. If olt is null, this will be null (without waiting the timeout.)</returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new GetL3AllIPBridgingEntriesResponse(), timeout));
		}

		/// <summary>
		/// Sends the message to the OLT.
		/// </summary>
		/// <param name="olt">The OLT object to send to.</param>
		/// <param name="timeoutMs">The number of milliseconds to wait for a response message.</param>
		/// <returns>Response object. If olt is null, this will be null (without waiting the timeout.)</returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new GetL3AllIPBridgingEntriesResponse(), timeoutMs));
		}

		/// <summary>
		/// The result of a send to OLT.
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// No ID fields are checked here, since this request carries no target to compare.
				if (IsSuccess)
				{
				}

			}

			public new GetL3AllIPBridgingEntriesRequest Request { get { return (GetL3AllIPBridgingEntriesRequest)base.Request; } }

			public new GetL3AllIPBridgingEntriesResponse Response { get { return (GetL3AllIPBridgingEntriesResponse)base.Response; } }


		}

		/// <summary>
		/// Compare to another object of the same type
		/// </summary>
		public bool Equals(GetL3AllIPBridgingEntriesRequest other)
		{
			// Any two non-null requests are equal, since the request carries no fields.
			if ((object)other == null) return false;

			return true;
		}

		/// <summary>
		/// Pack contents into a buffer
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
		}

		/// <summary>
		/// Unpack contents from a buffer
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{

		}

		/// <summary>
		/// Get length in bytes of field once serialized
		/// </summary>
		public int GetByteLength()
		{
			// This request has an empty body, so its serialized length is always zero.
			int length = 0;

			return length;
		}

		/// <summary>
		/// Create a deep copy
		/// </summary>
		public GetL3AllIPBridgingEntriesRequest Clone()
		{
			var result = new GetL3AllIPBridgingEntriesRequest();

			
			return result;
		}
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// Create a matching response with current values as defaults
		/// </summary>
		public SetL3AllIPBridgingEntriesResponse ToSetResponse()
		{
			// Nothing is copied because the request has no fields; the response keeps its
			// constructor defaults.
			var result = new SetL3AllIPBridgingEntriesResponse();

			
			return result;
		}
	}
	#endregion

	#region GetL3AllIPBridgingEntries as GetL3AllIPBridgingEntriesResponse

	/// <summary>
	/// Response contents of GetL3AllIPBridgingEntries message
	/// </summary>
	public sealed class GetL3AllIPBridgingEntriesResponse : PackableBase, IMessageResponse, IEquatable<GetL3AllIPBridgingEntriesResponse>
	{

		#region Data portion of message

		private UInt16 reserved; // Reserved field

		private BoundedList<OltL3LinkEntries> linkEntries; // List of link entries

		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		public GetL3AllIPBridgingEntriesResponse()
			: base()
		{
			// The list starts empty and reserved starts at zero, so a new response packs to three
			// bytes.
			this.reserved = (UInt16)0;
			this.linkEntries = new BoundedList<OltL3LinkEntries>();
		}


		/// <summary>
		/// Reserved field
		/// </summary>
		public UInt16 Reserved
		{
			get { return this.reserved; }
			set { this.reserved = value; }
		}
		/// <summary>
		/// Number of Link Entries
		/// </summary>
		public byte LinkEntriesCount { get { return (byte)LinkEntries.Count; } }

		/// <summary>
		/// List of link entries
		/// </summary>
		public BoundedList<OltL3LinkEntries> LinkEntries
		{
			get
			{
				return this.linkEntries;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				else if (value.MinimumEntries != linkEntries.MinimumEntries || value.MaximumEntries != linkEntries.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				else
				{
					this.linkEntries = value;
				}
			}
		}


		/// <summary>
		/// The unique message ID for this message type
		/// </summary>
		ushort IMessagePart.MessageID { get { return 0xB2; } }

		/// <summary>
		/// Compare to another object of the same type
		/// </summary>
		public bool Equals(GetL3AllIPBridgingEntriesResponse other)
		{
			if ((object)other == null) return false;

			if (!this.Reserved.Equals(other.Reserved)) return false;
			// Lists are compared entry by entry rather than by reference.
			if (!LinkEntries.EntriesEqual(other.LinkEntries)) return false;
			return true;
		}

		/// <summary>
		/// Pack contents into a buffer
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			// Wire order is the two-byte reserved value, one count byte, then each link entry in
			// list order; Unpack and GetByteLength must keep this same order.
			writer.Write(this.Reserved);
			// LinkEntriesCount casts Count to a byte, so a list of more than 255 entries writes a
			// count that wraps while every entry is still written; the reader would then stop
			// early and misread the rest.
			writer.Write(LinkEntriesCount); // length of LinkEntries
			for (var i0 = 0; i0 < LinkEntries.Count; ++i0)
			{
				LinkEntries[i0].Pack(writer); // List of link entries
			}
		}

		/// <summary>
		/// Unpack contents from a buffer
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			this.Reserved = reader.ReadUInt16(); // Reserved field
			// The count is a single byte, so a response carries at most 255 link entries; a count
			// of zero leaves the list empty.
			Byte tmpLinkEntries = reader.ReadByte();
			// Clearing first lets an instance be reused for a second Unpack without keeping
			// entries from the last one.
			this.LinkEntries.Clear();
			// The loop ends once the list holds the byte count read above; if the stream ends
			// first, ReadByte or the entry Unpack throws and the list is left partly filled.
			while (this.LinkEntries.Count < tmpLinkEntries)
			{
				var newLinkEntries = new OltL3LinkEntries();
				newLinkEntries.Unpack(reader);
				this.LinkEntries.Add(newLinkEntries);
			}
		}

		/// <summary>
		/// Get length in bytes of field once serialized
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;
			// Example: two link entries of 10 bytes each give 2 + 1 + 10 + 10 = 23 bytes.
			length += 2; // Reserved field
			length += sizeof(Byte);
			for (var i0 = 0; i0 < LinkEntries.Count; ++i0)
			{
				length += LinkEntries[i0].GetByteLength();
			}

			return length;
		}

		/// <summary>
		/// Create a deep copy
		/// </summary>
		public GetL3AllIPBridgingEntriesResponse Clone()
		{
			var result = new GetL3AllIPBridgingEntriesResponse();

			result.Reserved = this.Reserved; // Reserved field

			// The cloned list comes from the source list, so it keeps the same bounds and passes
			// the setter check.
			result.LinkEntries = LinkEntries.Clone(); // List of link entries
			
			return result;
		}
		object ICloneable.Clone() { return Clone(); }

		/// <summary>
		/// Create a matching Request with current values as defaults
		/// </summary>
		public SetL3AllIPBridgingEntriesRequest ToSetRequest()
		{
			var result = new SetL3AllIPBridgingEntriesRequest();

			result.Reserved = this.Reserved; // Reserved field

			// Same as in Clone: the copied list keeps the bounds of this one, so assigning it to
			// the request passes its bounds check.
			result.LinkEntries = LinkEntries.Clone(); // List of link entries
			
			return result;
		}
	}
	#endregion

}
