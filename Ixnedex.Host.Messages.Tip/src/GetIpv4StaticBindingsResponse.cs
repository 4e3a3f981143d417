using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using Utilities.Conversions;

// Machine generated - edits will be overwritten

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Get all statically provisioned IPv4 DHCP bindings on a destination
	/// </summary>
	public sealed class GetIpv4StaticBindingsResponse : PackableBase, IEquatable<GetIpv4StaticBindingsResponse>, IMessageResponse
	{
		#region Private Fields
		
		private UInt16 destID;
		private BoundedList<IPv4DhcpStaticBinding> bindings;
		
		#endregion
		#region Constructors
		
		/// <summary>
		/// Instantiates a new GetIpv4StaticBindingsResponse, initializing all members to default values
		/// </summary>
		public GetIpv4StaticBindingsResponse()
		{
			destID = 0;
			bindings = new BoundedList<IPv4DhcpStaticBinding>();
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
		/// Number of elements in Bindings
		/// </summary>
		public UInt16 BindingsCount
		{
			get
			{
				// Reports the live list size, so it cannot drift from the entries that Pack writes
				// after it.
				return (UInt16)Bindings.Count;
			}
		}
		
		/// <summary>
		/// IPv4 DHCP Bindings.  Minimum entries is 0.  Maximum entries is 200.
		/// </summary>
		public BoundedList<IPv4DhcpStaticBinding> Bindings
		{
			get
			{
				return bindings;
			}
			set
			{
				if(value == null)
					throw new ArgumentNullException();
				// The replacement must carry the same entry bounds as the current list, so the 0
				// to 200 limit set at construction survives any assignment.
				if(value.MinimumEntries != bindings.MinimumEntries || value.MaximumEntries != bindings.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				bindings = value;
			}
		}
		
		/// <summary>
		/// Gets the message ID of this message
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
			get
			{
				return 506;
			}
		}
		
		#endregion
		#region Public Methods
		
		/// <summary>
		/// Returns a value indicating whether this instance is equal to another GetIpv4StaticBindingsResponse instance.
		/// </summary>
		/// <param name="other">
		/// A GetIpv4StaticBindingsResponse instance to compare to this instance.
		/// </param>
		/// <returns>
		/// true if the current instance and other represent the same value; otherwise, false.
		/// </returns>
		public bool Equals(GetIpv4StaticBindingsResponse other)
		{
			if(other == null)
				return false;
			return
				DestID.Equals(other.DestID) &&
				Bindings.EntriesEqual(other.Bindings);
		}
		
		/// <summary>
		/// Writes the bytes of this object to a BinaryWriter
		/// </summary>
		/// <param name="writer">
		/// Binary writer to write bytes to
		/// </param>
		public override void Pack(BinaryWriter writer)
		{
			// Field order on the wire is DestID, count, then entries, and Unpack reads them in
			// this same order.
			writer.Write(DestID);
			// The count goes on the wire ahead of the entries because Unpack reads it first to
			// know how many entries follow.
			writer.Write(BindingsCount);
			for(int i = 0; i < Bindings.Count; i++)
				Bindings[i].Pack(writer);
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
			// The count is read into a local before the list is cleared, and it drives the loop
			// below.
			UInt16 bindingsCountTemp = reader.ReadUInt16();
			// Clearing first means a reused instance never keeps entries from an earlier Unpack. A
			// count of zero leaves the list empty.
			Bindings.Clear();
			// Each pass reads one whole binding, so the stream is consumed exactly as far as the
			// count says.
			while(Bindings.Count < bindingsCountTemp)
			{
				IPv4DhcpStaticBinding bindingsTemp = new IPv4DhcpStaticBinding();
				bindingsTemp.Unpack(reader);
				Bindings.Add(bindingsTemp);
			}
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
			// Example: DestID 2 bytes plus count 2 bytes is 4 bytes before any entries, so an
			// empty list packs to 4 bytes.
			size += 2; // DestID
			size += 2; // BindingsCount
			for(int i = 0; i < Bindings.Count; i++)
				size += Bindings[i].GetByteLength();
			return size;
		}
		
		/// <summary>
		/// Returns a copy of the current instance
		/// </summary>
		/// <returns>
		/// A new instance containing the same values as this one
		/// </returns>
		public GetIpv4StaticBindingsResponse Clone()
		{
			GetIpv4StaticBindingsResponse other = new GetIpv4StaticBindingsResponse();
			other.DestID = DestID;
			// The list is cloned instead of shared, so changing the copy's bindings leaves this
			// instance untouched. Because the cloned list keeps its bounds, the setter check
			// passes.
			other.Bindings = Bindings.Clone();
			return other;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
		
		#endregion
	}
	
	/// <summary>
	/// Describes message 506 field by field for generic tooling. DestID appears in both the request
	/// and the response, but the bindings appear only in the response.
	/// </summary>
	internal sealed class GetIpv4StaticBindingsDescriptor : MessageDescriptor
	{
		private sealed class DestIDIDFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "DestID"; } }
			public override string LongName { get { return "Dest I D"; } }
			public override string Description { get { return "Target destination ID"; } }
			public override UInt16 GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");
				// One DestID descriptor serves both request and response, so the parent's runtime
				// type picks which property is read.
				if(parent != null && typeof(GetIpv4StaticBindingsRequest).IsAssignableFrom(parent.GetType()))
					return ((GetIpv4StaticBindingsRequest)parent).DestID;
				if(parent != null && typeof(GetIpv4StaticBindingsResponse).IsAssignableFrom(parent.GetType()))
					return ((GetIpv4StaticBindingsResponse)parent).DestID;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, UInt16 value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetIpv4StaticBindingsRequest).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv4StaticBindingsRequest)parent).DestID = value;
					return;
				}
				if(parent != null && typeof(GetIpv4StaticBindingsResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv4StaticBindingsResponse)parent).DestID = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		private sealed class BindingsCountResponseFieldDescriptor : FieldDescriptor<UInt16>
		{
			public override string ShortName { get { return "BindingsCount"; } }
			public override string LongName { get { return "Bindings Count"; } }
			public override string Description { get { return "Number of elements in Bindings"; } }
			/// <summary>
			/// The count is derived from the list, so tooling may read it but never set it.
			/// </summary>
			public override bool CanSetValue { get { return false; } }
			public override UInt16 GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetIpv4StaticBindingsResponse).IsAssignableFrom(parent.GetType()))
					return ((GetIpv4StaticBindingsResponse)parent).BindingsCount;
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		private sealed class BindingsResponseFieldDescriptor : FieldDescriptor<BoundedList<IPv4DhcpStaticBinding>>
		{
			public override string ShortName { get { return "Bindings"; } }
			public override string LongName { get { return "Bindings"; } }
			public override string Description { get { return "IPv4 DHCP Bindings"; } }
			public override IListFieldInfo GetListInfo()
			{
				return new ListFieldInfo<IPv4DhcpStaticBinding>(null, null, new BindingsCountResponseFieldDescriptor(), null);
			}
			public override BoundedList<IPv4DhcpStaticBinding> GetValue(object parent)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetIpv4StaticBindingsResponse).IsAssignableFrom(parent.GetType()))
					return ((GetIpv4StaticBindingsResponse)parent).Bindings;
				throw new ArgumentException("parent was not of correct type for this field");
			}
			public override void SetValue(object parent, BoundedList<IPv4DhcpStaticBinding> value)
			{
				if(parent == null)
					throw new ArgumentNullException("parent");
				if(parent != null && typeof(GetIpv4StaticBindingsResponse).IsAssignableFrom(parent.GetType()))
				{
					((GetIpv4StaticBindingsResponse)parent).Bindings = value;
					return;
				}
				throw new ArgumentException("parent was not of correct type for this field");
			}
		}
		
		/// <summary>
		/// Gets the type of the corresponding request message
		/// </summary>
		public override Type RequestType { get { return typeof(GetIpv4StaticBindingsRequest); } }
		
		/// <summary>
		/// Gets the type of the corresponding response message
		/// </summary>
		public override Type ResponseType { get { return typeof(GetIpv4StaticBindingsResponse); } }
		
		/// <summary>
		/// Gets the unique ID used to identify this message
		/// </summary>
		public override UInt16 MessageID { get { return 506; } }
		
		/// <summary>
		/// Gets a (short) string tag for this message
		/// </summary>
		public override string ShortName { get { return "GetIpv4StaticBindings"; } }
		
		/// <summary>
		/// Gets the name of this message
		/// </summary>
		public override string LongName { get { return "Get IPv4 Static Bindings"; } }
		
		/// <summary>
		/// Gets a user-friendly description of this message
		/// </summary>
		public override string Description { get { return "Get all statically provisioned IPv4 DHCP bindings on a destination"; } }
		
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
				new BindingsCountResponseFieldDescriptor(),
				new BindingsResponseFieldDescriptor()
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
			// Only DestID identifies this message, so it is the field a response is matched on.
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
				new DestIDIDFieldDescriptor()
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
			IFieldDescriptor[] result = new IFieldDescriptor[] {
				new DestIDIDFieldDescriptor(),
				new BindingsCountResponseFieldDescriptor(),
				new BindingsResponseFieldDescriptor()
			};
			return result;
		}
	}
}
