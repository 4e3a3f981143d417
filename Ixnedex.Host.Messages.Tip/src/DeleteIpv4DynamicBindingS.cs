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
	/// Delete dynamically learned IPv4 DHCP binding(s)
	/// </summary>
	public sealed class DeleteIpv4DynamicBindingSRequest
		: PackableBase, IMessageRequest, IEquatable<DeleteIpv4DynamicBindingSRequest>
	{
		#region Public Declarations
		/// <summary>
		/// Message results object
		/// Provides type safety and access to all response fields
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base (result)
			{
				//Check for id field mismatches 
				if (IsSuccess)
				{
					// DestID is the only ID field here, so the reply must carry the same DestID
					// that was sent, even when the request used 0 to mean all destinations.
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
			public new DeleteIpv4DynamicBindingSRequest Request
			{ get { return (DeleteIpv4DynamicBindingSRequest)base.Request; } }

			/// <summary>
			/// The response received
			/// </summary>
			public new DeleteIpv4DynamicBindingSResponse Response
			{ get { return (DeleteIpv4DynamicBindingSResponse)base.Response; } }
		}
		#endregion

		#region Fields
		private ushort destID;
		private IpAddress ip;
		#endregion
			
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public DeleteIpv4DynamicBindingSRequest()
		{
			destID = 0;
			// Ip is never null: it starts as a default address and the setter rejects null, so
			// Pack, Equals and Clone can use it without checks.
			ip = new IpAddress();
		}

		/// <summary>
		/// Delete dynamically learned IPv4 DHCP binding(s)
		/// </summary>
		public DeleteIpv4DynamicBindingSRequest(ushort destID, IpAddress ip)
		: this()
		{
			DestID = destID;
			// Goes through the setter, so passing a null ip throws ArgumentNullException.
			Ip = ip;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Target destination ID, 0 for all destinations
		/// </summary>
		public ushort DestID
		{
			get { return destID; }
			set { destID = value; }
		}

		/// <summary>
		/// IP address, 0 for all entries
		/// </summary>
		public IpAddress Ip
		{
			get { return ip; }
			set 
			{ 
				if (value == null)
					throw new ArgumentNullException();
				ip = value; 
			}
		}

		/// <summary>
		/// Must stay equal to the response's MessageID and to the descriptor's MessageID, since all
		/// three describe message 505.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 505; } }
		#endregion

		#region Methods
		/// <summary>
		/// Gets the response associated with this request
		/// Send request to destination and recieve response with default timeout
		/// </summary>
		/// <param name="olt">OLT the request will be sent out</param>
		/// <returns>Typesafe SentMessageResult containing response if present</returns>
		public DeleteIpv4DynamicBindingSRequest.SendResult Send(OltCommunication olt)
		{
			return new DeleteIpv4DynamicBindingSRequest.SendResult(
				olt.Send(this, new DeleteIpv4DynamicBindingSResponse()));
		}

		/// <summary>
		/// Gets the response associated with this request
		/// Send request to destination and recieve response with given timeout
		/// </summary>
		/// <param name="olt">OLT the request will be sent out</param>
		/// <param name="timeout">timeout for the operation</param>
		/// <returns>Typesafe SentMessageResult containing response if present</returns>
		public DeleteIpv4DynamicBindingSRequest.SendResult Send(OltCommunication olt,
			TimeSpan timeout)
		{
			return new DeleteIpv4DynamicBindingSRequest.SendResult(
				olt.Send(this, new DeleteIpv4DynamicBindingSResponse(), timeout));
		}

		/// <summary>
		/// Gets the response associated with this request
		/// Send request to destination and recieve response with given timeout
		/// </summary>
		/// <param name="olt">OLT the request will be sent out</param>
		/// <param name="timeoutMs">timeout for the operation, in milliseconds</param>
		/// <returns>Typesafe SentMessageResult containing response if present</returns>
		public DeleteIpv4DynamicBindingSRequest.SendResult Send(OltCommunication olt,
			int timeoutMs)
		{
			return new DeleteIpv4DynamicBindingSRequest.SendResult(
				olt.Send(this, new DeleteIpv4DynamicBindingSResponse(), timeoutMs));
		}

		/// <summary>
		/// Returns true if both messages have the same data
		/// </summary>
		public bool Equals(DeleteIpv4DynamicBindingSRequest other)
		{
			if ((object)other == null)
				return false;

			// Both DestID and Ip must match; the address is compared with its own Equals.
			return DestID.Equals(other.DestID)
						&& Ip.Equals(other.Ip);
		}

		/// <summary>
		/// Pack binary data into a stream
		/// </summary>
		/// <param name="writer">The stream to write to</param>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
			// Wire layout is DestID (2 bytes) followed by the address written by IpAddress.Pack;
			// GetByteLength counts that address as 4 bytes.
			Ip.Pack(writer);
		}

		/// <summary>
		/// Unpack binary data from a stream
		/// </summary>
		/// <param name="reader">The stream to read from</param>
		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
			// Unpacks into the existing address object instead of replacing it, so any outside
			// reference to Ip sees the new value.
			Ip.Unpack(reader);
		}

		/// <summary>
		/// Returns the byte length of this object
		/// </summary>
		public int GetByteLength()
		{
			int ar = 0;
			ar += 2;
			// Two bytes for DestID plus four for the IPv4 address, so 6 in total.
			ar += 4;

			return ar;
		}

		/// <summary>
		/// Returns a object that is a deep copy of this one
		/// </summary>
		public DeleteIpv4DynamicBindingSRequest Clone()
		{
			DeleteIpv4DynamicBindingSRequest ar = new DeleteIpv4DynamicBindingSRequest();
			ar.DestID = DestID;
			// The address is cloned so the copy does not share a mutable IpAddress with this
			// request.
			ar.Ip = Ip.Clone();

			return ar;
		}

		object System.ICloneable.Clone()
		{ return Clone(); }

		#endregion
	}

	/// <summary>
	/// Delete dynamically learned IPv4 DHCP binding(s)
	/// </summary>
	public sealed class DeleteIpv4DynamicBindingSResponse
		: PackableBase, IMessageResponse, IEquatable<DeleteIpv4DynamicBindingSResponse>
	{
		#region Fields
		private ushort destID;
		#endregion
			
		#region Constructors
		/// <summary>
		/// Default constructor
		/// </summary>
		public DeleteIpv4DynamicBindingSResponse()
		{
			destID = 0;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Target destination ID, 0 for all destinations
		/// </summary>
		public ushort DestID
		{
			get { return destID; }
			set { destID = value; }
		}

		ushort IMessagePart.MessageID { get { return 505; } }
		#endregion

		#region Methods
		/// <summary>
		/// Returns true if both messages have the same data
		/// </summary>
		public bool Equals(DeleteIpv4DynamicBindingSResponse other)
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
			// The reply carries only the 2-byte DestID, which is what SendResult compares against
			// the request.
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
			ar += 2;

			return ar;
		}

		/// <summary>
		/// Returns a object that is a deep copy of this one
		/// </summary>
		public DeleteIpv4DynamicBindingSResponse Clone()
		{
			DeleteIpv4DynamicBindingSResponse ar = new DeleteIpv4DynamicBindingSResponse();
			ar.DestID = DestID;

			return ar;
		}

		object System.ICloneable.Clone()
		{ return Clone(); }

		#endregion
	}
}

namespace Ixnedex.Host.Messages.Tip
{
	internal sealed class DeleteIpv4DynamicBindingSDescriptor : MessageDescriptor
	{
		#region Constructors
		public DeleteIpv4DynamicBindingSDescriptor() { }
		#endregion

		#region Overrides
		public override Type RequestType { get { return typeof(DeleteIpv4DynamicBindingSRequest); } }
		public override Type ResponseType { get { return typeof(DeleteIpv4DynamicBindingSResponse); } }
		public override ushort MessageID { get { return 505; } }
		public override string ShortName { get { return "DeleteIpv4DynamicBindingS"; } }
		public override string LongName { get { return "Delete IPv4 Dynamic Binding(s)"; } }
		public override string Description
		{
			get
			{
				return "Delete dynamically learned IPv4 DHCP binding(s)";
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
			// Ip is a request-only field; the response carries only DestID.
			return new IFieldDescriptor[]
			    {
					new DestIDIDFieldDescriptor(), 
					new IpRequestFieldDescriptor()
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
					new DestIDIDFieldDescriptor(), 
					new IpRequestFieldDescriptor()
				};
		}
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[]
			    {
					new DestIDIDFieldDescriptor()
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
				{ get { return "Target destination ID, 0 for all destinations"; } }

			public override ushort GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null 
					&& typeof(DeleteIpv4DynamicBindingSRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteIpv4DynamicBindingSRequest)parent).DestID;
				}
				if (parent != null 
							&& typeof(DeleteIpv4DynamicBindingSResponse).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteIpv4DynamicBindingSResponse)parent).DestID;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, ushort value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null 
					&& typeof(DeleteIpv4DynamicBindingSRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteIpv4DynamicBindingSRequest)parent).DestID = value;
					return;
				}
				if (parent != null 
							&& typeof(DeleteIpv4DynamicBindingSResponse).IsAssignableFrom(parent.GetType()))
				{
					((DeleteIpv4DynamicBindingSResponse)parent).DestID = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
  
		/// <summary>
		/// Only the request type has Ip; passing a response to GetValue or SetValue throws
		/// ArgumentException.
		/// </summary>
		private class IpRequestFieldDescriptor
  			: FieldDescriptor<IpAddress>
		{
			public override string ShortName { get { return "Ip"; } }
			public override string LongName { get { return "IP"; } }
			public override string Description 
				{ get { return "IP address, 0 for all entries"; } }

			public override IpAddress GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null 
							&& typeof(DeleteIpv4DynamicBindingSRequest).IsAssignableFrom(parent.GetType()))
				{
					return ((DeleteIpv4DynamicBindingSRequest)parent).Ip;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, IpAddress value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null 
							&& typeof(DeleteIpv4DynamicBindingSRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteIpv4DynamicBindingSRequest)parent).Ip = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		#endregion
	}
}
