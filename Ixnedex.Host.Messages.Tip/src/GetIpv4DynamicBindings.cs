using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Get all dynamically learned IPv4 DHCP bindings on a destination
	/// </summary>
	public sealed class GetIpv4DynamicBindingsRequest
		: PackableBase, IMessageRequest, IEquatable<GetIpv4DynamicBindingsRequest>
	{
		#region Public Declarations
		/// <summary>
		/// Message results object
		/// Provides type safety and access to all response fields
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			/// <summary>
			/// Runs after the base copies the raw result; a successful reply whose DestID differs
			/// from the request's is rejected by throwing, so callers never receive a reply that
			/// belongs to another destination.
			/// </summary>
			internal SendResult(SendMessageResponse result)
				: base (result)
			{
				//Check for id field mismatches 
				if (IsSuccess)
				{
					// DestID is the only ID field for this message, so it is the only value
					// compared between request and reply.
					if (!Request.DestID.Equals(Response.DestID))
						throw new IDFieldMismatchException(
							string.Format(
								"ID field mismatch! DestID value was {0}, is now {1}",
								Request.DestID, Response.DestID));
				}
			}

			/// <summary>
			/// The request sent to get this response
			/// </summary>
			public new GetIpv4DynamicBindingsRequest Request
			{ get { return (GetIpv4DynamicBindingsRequest)base.Request; } }

			/// <summary>
			/// The response received
			/// </summary>
			public new GetIpv4DynamicBindingsResponse Response
			{ get { return (GetIpv4DynamicBindingsResponse)base.Response; } }
		}
		#endregion

		#region Fields
		private ushort destID;
		#endregion
			
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public GetIpv4DynamicBindingsRequest()
		{
			destID = 0;
		}

		/// <summary>
		/// Get all dynamically learned IPv4 DHCP bindings on a destination
		/// </summary>
		public GetIpv4DynamicBindingsRequest(ushort destID)
		: this()
		{
			DestID = destID;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Target destination ID
		/// </summary>
		public ushort DestID
		{
			get { return destID; }
			set { destID = value; }
		}

		/// <summary>
		/// Must stay equal to the response's MessageID and to the descriptor's MessageID, since all
		/// three describe message 504.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 504; } }
		#endregion

		#region Methods
		/// <summary>
		/// Gets the response associated with this request
		/// Send request to destination and recieve response with default timeout
		/// </summary>
		/// <param name="olt">OLT the request will be sent out</param>
		/// <returns>Typesafe SentMessageResult containing response if present</returns>
		public GetIpv4DynamicBindingsRequest.SendResult Send(OltCommunication olt)
		{
			// A fresh empty response is handed to Send to be filled by unpacking the reply; the
			// result then runs the DestID check.
			return new GetIpv4DynamicBindingsRequest.SendResult(
				olt.Send(this, new GetIpv4DynamicBindingsResponse()));
		}

		/// <summary>
		/// Gets the response associated with this request
		/// Send request to destination and recieve response with given timeout
		/// </summary>
		/// <param name="olt">OLT the request will be sent out</param>
		/// <param name="timeout">timeout for the operation</param>
		/// <returns>Typesafe SentMessageResult containing response if present</returns>
		public GetIpv4DynamicBindingsRequest.SendResult Send(OltCommunication olt,
			TimeSpan timeout)
		{
			return new GetIpv4DynamicBindingsRequest.SendResult(
				olt.Send(this, new GetIpv4DynamicBindingsResponse(), timeout));
		}

		/// <summary>
		/// Gets the response associated with this request
		/// Send request to destination and recieve response with given timeout
		/// </summary>
		/// <param name="olt">OLT the request will be sent out</param>
		/// <param name="timeoutMs">timeout for the operation, in milliseconds</param>
		/// <returns>Typesafe SentMessageResult containing response if present</returns>
		public GetIpv4DynamicBindingsRequest.SendResult Send(OltCommunication olt,
			int timeoutMs)
		{
			return new GetIpv4DynamicBindingsRequest.SendResult(
				olt.Send(this, new GetIpv4DynamicBindingsResponse(), timeoutMs));
		}

		/// <summary>
		/// Returns true if both messages have the same data
		/// </summary>
		public bool Equals(GetIpv4DynamicBindingsRequest other)
		{
			if ((object)other == null)
				return false;

			return DestID.Equals(other.DestID);
		}

		/// <summary>
		/// Pack binary data into a stream
		/// </summary>
		/// <param name="writer">The stream to write to</param>
		public override void Pack(BinaryWriter writer)
		{
			// Wire layout is just the 2-byte DestID, written in BinaryWriter's little-endian
			// order; keep it in step with Unpack and GetByteLength.
			writer.Write(DestID);
		}

		/// <summary>
		/// Unpack binary data from a stream
		/// </summary>
		/// <param name="reader">The stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
		}

		/// <summary>
		/// Returns the byte length of this object
		/// </summary>
		public int GetByteLength()
		{
			int ar = 0;
			// Two bytes for the ushort DestID, so a request is always 2 bytes long.
			ar += 2;

			return ar;
		}

		/// <summary>
		/// Returns a object that is a deep copy of this one
		/// </summary>
		public GetIpv4DynamicBindingsRequest Clone()
		{
			GetIpv4DynamicBindingsRequest ar = new GetIpv4DynamicBindingsRequest();
			ar.DestID = DestID;

			return ar;
		}

		object System.ICloneable.Clone()
		{ return Clone(); }

		#endregion
	}

	/// <summary>
	/// Get all dynamically learned IPv4 DHCP bindings on a destination
	/// </summary>
	public sealed class GetIpv4DynamicBindingsResponse
		: PackableBase, IMessageResponse, IEquatable<GetIpv4DynamicBindingsResponse>
	{
		#region Fields
		private ushort destID;

		/// <summary>
		/// Starts as a default BoundedList; its MinimumEntries and MaximumEntries set the bounds
		/// that any replacement list must share.
		/// </summary>
		private BoundedList<IPv4DhcpDynamicBinding> bindings;
		#endregion
			
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public GetIpv4DynamicBindingsResponse()
		{
			destID = 0;

			bindings = new BoundedList<IPv4DhcpDynamicBinding>();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Target destination ID
		/// </summary>
		public ushort DestID
		{
			get { return destID; }
			set { destID = value; }
		}

		/// <summary>
		/// Number of elements in Bindings
		/// </summary>
		public ushort BindingsCount
		{
			// The cast to ushort matches the 2-byte count on the wire; a list longer than 65535
			// would wrap the count and no longer agree with the entries that follow it.
			get { return (ushort)Bindings.Count;}
		}

		/// <summary>
		/// IPv4 DHCP Bindings
		/// </summary>
		public BoundedList<IPv4DhcpDynamicBinding> Bindings
		{
			get { return bindings; }
			set
			{
				if ((object)value == null)
					throw new ArgumentNullException();
				// Replacing the list may not change its bounds, so the limits set by the
				// constructor hold for the life of the object.
				if (value.MinimumEntries != bindings.MinimumEntries
						|| value.MaximumEntries != bindings.MaximumEntries)
					throw new ArgumentException(
							"MinimumEntries and MaximumEntries must match current value");

				bindings = value;
			}
		}

		ushort IMessagePart.MessageID { get { return 504; } }
		#endregion

		#region Methods
		/// <summary>
		/// Returns true if both messages have the same data
		/// </summary>
		public bool Equals(GetIpv4DynamicBindingsResponse other)
		{
			if ((object)other == null)
				return false;

			// Bindings are compared entry by entry, not by list reference, so two separately
			// unpacked responses with the same content are equal.
			return DestID.Equals(other.DestID)
						&& Bindings.EntriesEqual(other.Bindings);
		}

		/// <summary>
		/// Pack binary data into a stream
		/// </summary>
		/// <param name="writer">The stream to write to</param>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
			// The count goes before the entries so Unpack knows how many records to read; it must
			// match the number written in the loop below.
			writer.Write(BindingsCount);
			for (int i=0; i<Bindings.Count; i++)
			{
				Bindings[i].Pack(writer);
			}
		}

		/// <summary>
		/// Unpack binary data from a stream
		/// </summary>
		/// <param name="reader">The stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
			// The count is read into a local first because BindingsCount is derived from the list,
			// which is cleared on the next line.
			ushort bindingsCountTemp = reader.ReadUInt16();
			// Clearing first lets the same object be unpacked again without old entries being
			// kept; a count of 0 leaves the list empty.
			Bindings.Clear();
			// Reads exactly the announced number of records; a stream that ends early throws from
			// the reader partway through, leaving a partly filled list.
			while (Bindings.Count<bindingsCountTemp)
			{
				IPv4DhcpDynamicBinding obj;
				obj = new IPv4DhcpDynamicBinding(); obj.Unpack(reader);
				Bindings.Add(obj);
			}
		}

		/// <summary>
		/// Returns the byte length of this object
		/// </summary>
		public int GetByteLength()
		{
			int ar = 0;
			ar += 2;
			ar += 2;
			// Size is 4 header bytes plus each entry's own length, e.g. three 10-byte entries give
			// 2 + 2 + 30 = 34.
			for (int i = 0; i < Bindings.Count; i++)
			{
				ar += Bindings[i].GetByteLength();
			}

			return ar;
		}

		/// <summary>
		/// Returns a object that is a deep copy of this one
		/// </summary>
		public GetIpv4DynamicBindingsResponse Clone()
		{
			GetIpv4DynamicBindingsResponse ar = new GetIpv4DynamicBindingsResponse();
			ar.DestID = DestID;
			// Goes through the Bindings setter, so the cloned list must keep the same bounds as a
			// default list.
			ar.Bindings = Bindings.Clone();

			return ar;
		}

		object System.ICloneable.Clone()
		{ return Clone(); }

		#endregion
	}
}

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class GetIpv4DynamicBindingsDescriptor : MessageDescriptor
	{
		#region Constructors
		public GetIpv4DynamicBindingsDescriptor() { }
		#endregion

		#region Overrides
		public override Type RequestType { get { return typeof(GetIpv4DynamicBindingsRequest); } }
		public override Type ResponseType { get { return typeof(GetIpv4DynamicBindingsResponse); } }
		/// <summary>
		/// Links this descriptor to the request and response types; the value must match their
		/// IMessagePart.MessageID.
		/// </summary>
		public override ushort MessageID { get { return 504; } }
		public override string ShortName { get { return "GetIpv4DynamicBindings"; } }
		public override string LongName { get { return "Get IPv4 Dynamic Bindings"; } }
		public override string Description
		{
			get
			{
				return "Get all dynamically learned IPv4 DHCP bindings " +
					"on a destination";
			}
		}
		public override ICategory Category { get { return Categories.Layer3; } }
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get { return new IMessageConverter[] { }; }
		}
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get { return new IMessageConverter[] { }; }
		}

		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Fields are listed in wire order: DestID, then the count, then the entries.
			return new IFieldDescriptor[]
			    {
					new DestIDIDFieldDescriptor(), 
					new BindingsCountResponseFieldDescriptor(), 
					new BindingsResponseFieldDescriptor()
				};
		}

		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[]
			    {
					new DestIDIDFieldDescriptor()
				};
		}
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[]
			    {
					new DestIDIDFieldDescriptor()
				};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			    {
					new DestIDIDFieldDescriptor(), 
					new BindingsCountResponseFieldDescriptor(), 
					new BindingsResponseFieldDescriptor()
				};
		}
		#endregion

		#region Field Descriptors
		private class DestIDIDFieldDescriptor
  			: FieldDescriptor<ushort>
		{
			public override string ShortName { get { return "DestID"; } }
			public override string LongName { get { return "Dest I D"; } }
			public override string Description 
				{ get { return "Target destination ID"; } }

			public override ushort GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				// The request type is tried before the response type; either one carries DestID,
				// and any other type is rejected.
				if (parent != null 
					&& typeof(GetIpv4DynamicBindingsRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((GetIpv4DynamicBindingsRequest)parent).DestID;
				}
				if (parent != null 
							&& typeof(GetIpv4DynamicBindingsResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetIpv4DynamicBindingsResponse)parent).DestID;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null 
					&& typeof(GetIpv4DynamicBindingsRequest).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv4DynamicBindingsRequest)parent).DestID = value;
					return;
				}
				if (parent != null 
							&& typeof(GetIpv4DynamicBindingsResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv4DynamicBindingsResponse)parent).DestID = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
  
		private class BindingsCountResponseFieldDescriptor
  			: FieldDescriptor<ushort>
		{
			public override string ShortName 
				{ get { return "BindingsCount"; } }
			public override string LongName { get { return "Bindings Count"; } }
			public override string Description 
				{ get { return "Number of elements in Bindings"; } }
			/// <summary>
			/// The count is derived from Bindings, so generic tools may read it but not set it;
			/// changing it means changing the list.
			/// </summary>
			public override bool CanSetValue { get { return false; } }
			public override ushort GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null 
							&& typeof(GetIpv4DynamicBindingsResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetIpv4DynamicBindingsResponse)parent).BindingsCount;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
  
		private class BindingsResponseFieldDescriptor
  			: FieldDescriptor<BoundedList<IPv4DhcpDynamicBinding>>
		{
			public override string ShortName { get { return "Bindings"; } }
			public override string LongName { get { return "Bindings"; } }
			public override string Description 
				{ get { return "IPv4 DHCP Bindings"; } }
			public override IListFieldInfo GetListInfo()
			{
				// Gives BindingsCount as the list's count field; the null arguments leave the
				// other list settings unset.
				return new ListFieldInfo<IPv4DhcpDynamicBinding>(null, null,
								new BindingsCountResponseFieldDescriptor(), null);
			}

			public override BoundedList<IPv4DhcpDynamicBinding> GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null 
							&& typeof(GetIpv4DynamicBindingsResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((GetIpv4DynamicBindingsResponse)parent).Bindings;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, BoundedList<IPv4DhcpDynamicBinding> value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null 
							&& typeof(GetIpv4DynamicBindingsResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv4DynamicBindingsResponse)parent).Bindings = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion
	}
}
