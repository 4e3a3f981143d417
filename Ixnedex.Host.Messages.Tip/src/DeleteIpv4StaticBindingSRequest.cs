using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Utilities.Conversions;
using OltCommunicationLib;

// Machine generated - edits will be overwritten

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Delete statically provisioned IPv4 DHCP binding(s)
	/// </summary>
	public sealed class DeleteIpv4StaticBindingSRequest : PackableBase, IEquatable<DeleteIpv4StaticBindingSRequest>, IMessageRequest
	{
		#region Private Fields
		
		private UInt16 destID;
		private IpAddress ip;
		
		#endregion
		#region Constructors
		
		/// <summary>
		/// Instantiates a new DeleteIpv4StaticBindingSRequest, initializing all members to default values
		/// </summary>
		public DeleteIpv4StaticBindingSRequest()
		{
			destID = 0;
			ip = new IpAddress();
		}
		
		/// <summary>
		/// Instantiates a new DeleteIpv4StaticBindingSRequest, initializing all members to the provided values
		/// </summary>
		public DeleteIpv4StaticBindingSRequest(UInt16 destID, IpAddress ip) : this()
		{
			// The setters are used instead of the fields, so a null ip is refused here as well.
			DestID = destID;
			Ip = ip;
		}
		
		#endregion
		#region Public Properties
		
		/// <summary>
		/// Target destination ID
		/// </summary>
		public UInt16 DestID
		{
			get
			{
				return destID;
			}
			set
			{
				destID = value;
			}
		}
		
		/// <summary>
		/// IP address
		/// </summary>
		public IpAddress Ip
		{
			get
			{
				return ip;
			}
			set
			{
				// Null is refused, which keeps Pack, Equals and Clone from meeting a missing
				// address.
				if(value == null)
					throw new ArgumentNullException();
				ip = value;
			}
		}
		
		/// <summary>
		/// Gets the message ID of this message
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 507;
			}
		}
		
		#endregion
		#region Public Methods
		
		/// <summary>
		/// Sends the request with default timeout of 2 seconds
		/// </summary>
		/// <param name="olt">
		/// The olt to send the request on
		/// </param>
		/// <returns>
		/// com.ixnedex.Host.OltCommunicationLib.SendMessageResponse with ResponseType of DeleteIpv4StaticBindingSResponse
		/// </returns>
		public SendResult Send(OltCommunication olt)
		{
			// The response instance is given to Send to be filled, and SendResult then checks it
			// against this request.
			return new SendResult(olt.Send(this, new DeleteIpv4StaticBindingSResponse()));
		}
		
		/// <summary>
		/// Sends the request with a timeout of the specified timespan
		/// </summary>
		/// <param name="olt">
		/// The olt to send the request on
		/// </param>
		/// <param name="timeout">
		/// TimespPan indicating how long to wait for a response before giving up
		/// </param>
		/// <returns>
		/// com.ixnedex.Host.OltCommunicationLib.SendMessageResponse with ResponseType of DeleteIpv4StaticBindingSResponse
		/// </returns>
		public SendResult Send(OltCommunication olt, TimeSpan timeout)
		{
			return new SendResult(olt.Send(this, new DeleteIpv4StaticBindingSResponse(), timeout));
		}
		
		/// <summary>
		/// Sends the request with a timeout of the specified number of milliseconds
		/// </summary>
		/// <param name="olt">
		/// The olt to send the request on
		/// </param>
		/// <param name="timeoutMs">
		/// Number of milliseconds to wait for a response before giving up
		/// </param>
		/// <returns>
		/// com.ixnedex.Host.OltCommunicationLib.SendMessageResponse with ResponseType of DeleteIpv4StaticBindingSResponse
		/// </returns>
		public SendResult Send(OltCommunication olt, int timeoutMs)
		{
			return new SendResult(olt.Send(this, new DeleteIpv4StaticBindingSResponse(), timeoutMs));
		}
		
		/// <summary>
		/// Returns a value indicating whether this instance is equal to another DeleteIpv4StaticBindingSRequest instance.
		/// </summary>
		/// <param name="other">
		/// A DeleteIpv4StaticBindingSRequest instance to compare to this instance.
		/// </param>
		/// <returns>
		/// true if the current instance and other represent the same value; otherwise, false.
		/// </returns>
		public bool Equals(DeleteIpv4StaticBindingSRequest other)
		{
			if(other == null)
				return false;
			return
				DestID.Equals(other.DestID) &&
				Ip.Equals(other.Ip);
		}
		
		/// <summary>
		/// Writes the bytes of this object to a BinaryWriter
		/// </summary>
		/// <param name="writer">
		/// Binary writer to write bytes to
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			writer.Write(DestID);
			// Field order is DestID, then the address, and Unpack reads them in this same order.
			Ip.Pack(writer);
		}
		
		/// <summary>
		/// Sets the value of this object from the data in the BinaryReader
		/// </summary>
		/// <param name="reader">
		/// Binary reader to read data from
		/// </param>
		public override void Unpack(BinaryReader reader)
		{
			DestID = reader.ReadUInt16();
			// The existing address object is filled in place, not replaced.
			Ip.Unpack(reader);
		}
		
		/// <summary>
		/// Gets the number of bytes required to pack this object
		/// </summary>
		/// <returns>
		/// An Int32 representing the number of bytes required to pack this object
		/// </returns>
		public int GetByteLength()
		{
			int size = 0;
			size += 2; // DestID
			// Example: 2 bytes of DestID plus 4 bytes of address gives 6 bytes in all.
			size += 4; // Ip
			return size;
		}
		
		/// <summary>
		/// Returns a copy of the current instance
		/// </summary>
		/// <returns>
		/// A new instance containing the same values as this one
		/// </returns>
		public DeleteIpv4StaticBindingSRequest Clone()
		{
			DeleteIpv4StaticBindingSRequest other = new DeleteIpv4StaticBindingSRequest();
			other.DestID = DestID;
			// The address is cloned so the copy does not share a mutable object with this request.
			other.Ip = Ip.Clone();
			return other;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		#endregion
		#region SendResult Class
		
		/// <summary>
		/// Encapsulates the results from the Send method
		/// </summary>
		public sealed class SendResult : SendMessageResponse
		{
			internal SendResult(SendMessageResponse result)
				: base(result)
			{
				// A failed send has no response to compare, so the ID check runs only on success.
				if(!IsSuccess)
					return;
				// The response must echo the request's DestID, and a different value raises an
				// exception rather than being returned as a result.
				if(!Request.DestID.Equals(Response.DestID))
					throw new IDFieldMismatchException(string.Format("ID field mismatch! DestID value was {0}, is now {1}", Request.DestID, Response.DestID));
			}
			
			/// <summary>
			/// Gets the request that was sent
			/// </summary>
			public new DeleteIpv4StaticBindingSRequest Request { get { return (DeleteIpv4StaticBindingSRequest)base.Request; } }
			
			/// <summary>
			/// Gets the response to the request sent
			/// </summary>
			public new DeleteIpv4StaticBindingSResponse Response { get { return (DeleteIpv4StaticBindingSResponse)base.Response; } }
		}
		
		#endregion
	}
	
	internal sealed class DeleteIpv4StaticBindingSDescriptor : MessageDescriptor
	{
		private sealed class DestIDIDFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "DestID"; } }
			public override string LongName { get { return "Dest I D"; } }
			/// <summary>
			/// DestID 0 is described as covering every destination.
			/// </summary>
			public override string Description { get { return "Target destination ID, 0 for all destinations"; } }
			public override UInt16 GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");
				if(parent != null && typeof(DeleteIpv4StaticBindingSRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteIpv4StaticBindingSRequest)parent).DestID;
				if(parent != null && typeof(DeleteIpv4StaticBindingSResponse).IsAssignableFrom(parent.GetType()))
					return ((DeleteIpv4StaticBindingSResponse)parent).DestID;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, UInt16 value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");
				if(parent != null && typeof(DeleteIpv4StaticBindingSRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteIpv4StaticBindingSRequest)parent).DestID = value;
					return;
				}
				if(parent != null && typeof(DeleteIpv4StaticBindingSResponse).IsAssignableFrom(parent.GetType()))
				{
					((DeleteIpv4StaticBindingSResponse)parent).DestID = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		private sealed class IpRequestFieldDescriptor : FieldDescriptor<IpAddress>
		{
			public override string ShortName { get { return "Ip"; } }
			public override string LongName { get { return "IP"; } }
			/// <summary>
			/// An address of 0 is described as deleting every entry for the destination.
			/// </summary>
			public override string Description { get { return "IP address, 0 for all entries"; } }
			public override IpAddress GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");
				if(parent != null && typeof(DeleteIpv4StaticBindingSRequest).IsAssignableFrom(parent.GetType()))
					return ((DeleteIpv4StaticBindingSRequest)parent).Ip;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, IpAddress value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");
				if(parent != null && typeof(DeleteIpv4StaticBindingSRequest).IsAssignableFrom(parent.GetType()))
				{
					((DeleteIpv4StaticBindingSRequest)parent).Ip = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Gets the type of the corresponding request message
		/// </summary>
		public override Type RequestType { get { return typeof(DeleteIpv4StaticBindingSRequest); } }
		
		/// <summary>
		/// Gets the type of the corresponding response message
		/// </summary>
		public override Type ResponseType { get { return typeof(DeleteIpv4StaticBindingSResponse); } }
		
		/// <summary>
		/// Gets the unique ID used to identify this message
		/// </summary>
		public override UInt16 MessageID { get { return 507; } }
		
		/// <summary>
		/// Gets a (short) string tag for this message
		/// </summary>
		public override string ShortName { get { return "DeleteIpv4StaticBindingS"; } }
		
		/// <summary>
		/// Gets the name of this message
		/// </summary>
		public override string LongName { get { return "Delete IPv4 Static Binding(s)"; } }
		
		/// <summary>
		/// Gets a user-friendly description of this message
		/// </summary>
		public override string Description { get { return "Delete statically provisioned IPv4 DHCP binding(s)"; } }
		
		/// <summary>
		/// Gets the category of this message
		/// </summary>
		public override ICategory Category { get { return Categories.Layer3; } }
		
		/// <summary>
		/// Gets a collection of all converters
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[] { }; } }
		
		/// <summary>
		/// Gets a collection of all converters
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[] { }; } }
		
		/// <summary>
		/// Gets a collection of all the fields in this message.
		/// </summary>
		/// <returns>
		/// A collection of all fields included in this message.
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[] {
				new DestIDIDFieldDescriptor(),
				new IpRequestFieldDescriptor()
			};
			return result;
		}
		
		/// <summary>
		/// Gets only the fields which define this message
		/// </summary>
		/// <returns>
		/// A collection of all the fields which define this message
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[] {
				new DestIDIDFieldDescriptor()
			};
			return result;
		}
		
		/// <summary>
		/// Gets only the fields which are specific to the request
		/// </summary>
		/// <returns>
		/// A collection of all the fields which define the request
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			IFieldDescriptor[] result = new IFieldDescriptor[] {
				new DestIDIDFieldDescriptor(),
				new IpRequestFieldDescriptor()
			};
			return result;
		}
		
		/// <summary>
		/// Gets only the fields which are specific to the response
		/// </summary>
		/// <returns>
		/// A collection of all the fields which define the response
		/// </returns>
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			// The response carries only DestID, and that value is what SendResult compares with
			// the request.
			IFieldDescriptor[] result = new IFieldDescriptor[] {
				new DestIDIDFieldDescriptor()
			};
			return result;
		}
	}
}
