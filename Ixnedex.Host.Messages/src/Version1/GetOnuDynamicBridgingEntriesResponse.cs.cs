/*
 * Holds the reply to message 0x0035: the port that was queried and the MAC addresses returned for
 * it, and converts that reply to and from binary. The wire order is port, a 16-bit count, then one
 * entry per address; Pack, Unpack and GetByteLength all follow that order. The descriptor classes
 * register this response with its request type under 0x0035 and expose Port as the ID field shared
 * by both, plus the derived count and the address list as response fields.
 * GetOnuDynamicBridgingEntriesUtil.TryGet copies Port and DynamicMacs from a successful response
 * into its own properties.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework.InternalConverters;
namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Get ONU Dynamic Bridging Entries<br />
	/// Message ID: 0x0035<br />
	/// </summary>
	/// <remarks>
	/// Get ONU dynamic bridging entries
	/// </remarks>
	public class GetOnuDynamicBridgingEntriesResponse: PackableNotifyBase, IMessageResponse, IEquatable<GetOnuDynamicBridgingEntriesResponse>
	{
		private PortLabel port;
		/// <summary>
		/// Replaced only through the DynamicMacs setter, which rejects any list whose bounds differ
		/// from the current one, so the default list's bounds carry over to every replacement.
		/// </summary>
		private BoundedList<MacAddress> dynamicMacs;
		
		/// <summary>
		/// Creates an instance of a GetOnuDynamicBridgingEntriesResponse value.
		/// </summary>
		public GetOnuDynamicBridgingEntriesResponse()
		{
			port = new PortLabel();
			dynamicMacs = new BoundedList<MacAddress>();
		}
		
		/// <summary>
		/// Port to get entries for<br />
		/// Type: PortLabel<br />
		/// </summary>
		public PortLabel Port
		{
			get { return port; }
			set
			{
				if(value == Port) return;
				if(value == null) throw new ArgumentNullException();
				
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}
		
		/// <summary>
		/// Number of elements in DynamicMacs<br />
		/// Type: UInt16<br />
		/// </summary>
		public UInt16 DynamicMacsCount
		{
			// Computed from the list on each read, so the packed count and the number of packed
			// addresses can't disagree.
			get { return (UInt16)DynamicMacs.Count; }
		}
		
		/// <summary>
		/// Dynamic bridging entries for link<br />
		/// Type: <see cref="Utilities.MacAddress"/>[]<br />
		/// </summary>
		public BoundedList<MacAddress> DynamicMacs
		{
			get { return dynamicMacs; }
			set
			{
				if(value == DynamicMacs) return;
				if(value == null) throw new ArgumentNullException();
				// Only bounds are checked, not contents; a caller building a new list must give it
				// the same MinimumEntries and MaximumEntries as a default BoundedList<MacAddress>,
				// or the assignment throws ArgumentException.
				if(value.MinimumEntries != dynamicMacs.MinimumEntries || value.MaximumEntries != dynamicMacs.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				
				dynamicMacs = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DynamicMacs"));
			}
		}
		
		UInt16 IMessagePart.MessageID { get { return 0x0035; } }
		
		/// <summary>
		/// Determines if two instances of GetOnuDynamicBridgingEntriesResponse are equal.
		/// </summary>
		public bool Equals(GetOnuDynamicBridgingEntriesResponse other)
		{
			if((object)other == null) return false;
			
			// Port must be equal and the lists must hold equal entries; list identity plays no
			// part.
			return (
				Port.Equals(other.Port)  &&
				DynamicMacs.EntriesEqual(other.DynamicMacs)
			);
		}

		/// <summary>
		/// Serializes the GetOnuDynamicBridgingEntriesResponse to a BinaryWriter
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			Port.Pack(writer);
			// Writing the count before the entries is what lets Unpack stop after exactly that
			// many addresses.
			writer.Write(DynamicMacsCount);
			for(int i = 0; i < DynamicMacs.Count; i++)
				DynamicMacs[i].Pack(writer);
		}
		
		/// <summary>
		/// Deserializes the GetOnuDynamicBridgingEntriesResponse from a BinaryReader
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { Port.Unpack(reader); }
			catch(MessageUnpackException e) { throw new MessageUnpackException("Port", e.FailurePath); }
			UInt16 _dynamicMacsCount = 0;
			// Any failure reading the two count bytes, including a stream that ends early, is
			// rethrown as a MessageUnpackException naming DynamicMacsCount.
			try { _dynamicMacsCount = reader.ReadUInt16(); }
			catch(Exception) { throw new MessageUnpackException("DynamicMacsCount"); }
			try
			{
				// Clears the existing list in place instead of replacing it, so the list instance
				// and its bounds stay the same and earlier entries are dropped.
				DynamicMacs.Clear();
				// Reads until the list reaches the count taken from the stream; a count of zero
				// leaves it empty, and any error while reading or adding an address becomes a
				// MessageUnpackException naming DynamicMacs, with the addresses read so far left
				// in the list.
				while(DynamicMacs.Count < _dynamicMacsCount)
				{
					MacAddress element = new MacAddress();
					element.Unpack(reader);
					DynamicMacs.Add(element);
				}
			}
			catch(Exception) { throw new MessageUnpackException("DynamicMacs"); }
		}
		
		/// <summary>
		/// Gets the exact size of the byte data from a call to Pack().
		/// </summary>
		public virtual int GetByteLength()
		{
			int length = 0;
			
			// Worked size: for 2 addresses the total is 8 + 2 + 6 × 2 = 22 bytes; with no
			// addresses it is 10.
			length += 8; // PortLabel Port
			length += 2; // UInt16 DynamicMacsCount
			length += 6 * DynamicMacs.Count; // MacAddress[] DynamicMacs
			
			return length;
		}

		/// <summary>
		/// Crates a deep copy of an existing GetOnuDynamicBridgingEntriesResponse
		/// </summary>
		public GetOnuDynamicBridgingEntriesResponse Clone()
		{
			var result = new GetOnuDynamicBridgingEntriesResponse();
			result.Port = Port.Clone();
			// Goes through the DynamicMacs setter, so the cloned list must keep the bounds of the
			// new instance's default list.
			result.DynamicMacs = DynamicMacs.Clone();
			return result;
		}
		
		Object ICloneable.Clone() { return Clone(); }
	}
	
	
	
	internal class GetOnuDynamicBridgingEntriesDescriptor: MessageDescriptor
	{
		public GetOnuDynamicBridgingEntriesDescriptor() : base(
			typeof(GetOnuDynamicBridgingEntriesRequest),
			typeof(GetOnuDynamicBridgingEntriesResponse),
			0x0035, "GetOnuDynamicBridgingEntries",
			"Get ONU Dynamic Bridging Entries",
			"Get ONU dynamic bridging entries",
			Categories.Classification
		)
		{
		}
		
		
		
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				return new IMessageConverter[] {
				};
			}
		}
			
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[] {
				};
			}
		}
		
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuDynamicBridgingEntries_IDField_PortFieldDescriptor(),
				new GetOnuDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor(),
				new GetOnuDynamicBridgingEntries_Response_DynamicMacsFieldDescriptor(),
			};
		}
		
		/// <summary>
		/// Port alone identifies the reply; it is the only ID field and the only request field,
		/// while the response also carries the count and the addresses.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetIDFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuDynamicBridgingEntries_IDField_PortFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetRequestFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuDynamicBridgingEntries_IDField_PortFieldDescriptor(),
			};
		}
		
		public override IEnumerable<IFieldDescriptor> GetResponseFields()
		{
			return new IFieldDescriptor[] {
				new GetOnuDynamicBridgingEntries_IDField_PortFieldDescriptor(),
				new GetOnuDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor(),
				new GetOnuDynamicBridgingEntries_Response_DynamicMacsFieldDescriptor(),
			};
		}
	}
	
	/// <summary>
	/// Implements get and set for both the request and the response type, so the Port ID field can
	/// be read from or written to either message.
	/// </summary>
	internal class GetOnuDynamicBridgingEntries_IDField_PortFieldDescriptor: FieldDescriptor<PortLabel, GetOnuDynamicBridgingEntriesRequest,GetOnuDynamicBridgingEntriesResponse>
	{
		public GetOnuDynamicBridgingEntries_IDField_PortFieldDescriptor() : base(
			"Port", "Port", "Port to get entries for"
		)
		{
		}
		
		public override PortLabel GetValue(GetOnuDynamicBridgingEntriesRequest parent)
		{
			return parent.Port;
		}
		
		public override void SetValue(GetOnuDynamicBridgingEntriesRequest parent, PortLabel value)
		{
			parent.Port = value;
		}
		
		public override PortLabel GetValue(GetOnuDynamicBridgingEntriesResponse parent)
		{
			return parent.Port;
		}
		
		public override void SetValue(GetOnuDynamicBridgingEntriesResponse parent, PortLabel value)
		{
			parent.Port = value;
		}
	}
	
	
	
	internal class GetOnuDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor: FieldDescriptor<UInt16, GetOnuDynamicBridgingEntriesResponse>
	{
		public GetOnuDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor() : base(
			"DynamicMacsCount", "Dynamic Macs Count", "Number of elements in Dynamic Macs"
		)
		{
		}
		
		/// <summary>
		/// The response has no setter for the count, so this descriptor reports it as read-only.
		/// </summary>
		public override bool CanSetValue { get { return false; } }

		public override UInt16 GetValue(GetOnuDynamicBridgingEntriesResponse parent)
		{
			return parent.DynamicMacsCount;
		}
	}
	
	internal class GetOnuDynamicBridgingEntries_Response_DynamicMacsFieldDescriptor: FieldDescriptor<BoundedList<MacAddress>, GetOnuDynamicBridgingEntriesResponse>
	{
		public GetOnuDynamicBridgingEntries_Response_DynamicMacsFieldDescriptor() : base(
			"DynamicMacs", "Dynamic Macs", "Dynamic bridging entries for link"
		)
		{
		}
		
		/// <summary>
		/// Passes the count descriptor as one of the ListFieldInfo arguments, tying this list field
		/// to DynamicMacsCount; the other arguments are null.
		/// </summary>
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<MacAddress>(null, null, new GetOnuDynamicBridgingEntries_Response_DynamicMacsCountFieldDescriptor(), null);
		}
		
		public override BoundedList<MacAddress> GetValue(GetOnuDynamicBridgingEntriesResponse parent)
		{
			return parent.DynamicMacs;
		}
		
		/// <summary>
		/// Uses the response's setter, so a list with different bounds is rejected with
		/// ArgumentException here as well.
		/// </summary>
		public override void SetValue(GetOnuDynamicBridgingEntriesResponse parent, BoundedList<MacAddress> value)
		{
			parent.DynamicMacs = value;
		}
	}
}
