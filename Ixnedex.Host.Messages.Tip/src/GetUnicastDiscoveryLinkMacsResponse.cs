using System;
using System.IO;
using System.Net.Sockets;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Response holding information about GetUnicastDiscoveryLinkMacs from Tip
	/// Described at line 533
	/// </summary>
	public sealed class GetUnicastDiscoveryLinkMacsResponse : PackableBase, IMessageResponse, IEquatable<GetUnicastDiscoveryLinkMacsResponse>
	{
		#region Fields

		private PortLabel oltEponPort;
		private BoundedList<MacAddress> linkMacs;

		#endregion
		#region Constructor
		 
		/// <summary>
		/// Default constructor
		/// </summary>
		public GetUnicastDiscoveryLinkMacsResponse()
		{
			oltEponPort = new PortLabel();
			linkMacs = new BoundedList<MacAddress>();
		 
		}
		 
		#endregion
		#region Properties
		
 
		/// <summary>
		/// OLT EPON port
		/// </summary>
		public PortLabel OltEponPort
		{
			get
			{ 
				return oltEponPort;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}

				oltEponPort = value;
			}
		}

		/// <summary>
		/// Number of elements in Link Macs
		/// </summary>
		public byte LinkMacsCount
		{
			get
			{
				// The count is written to the wire as one byte, so it fits only while the list
				// holds 255 entries or fewer.
				return (byte) LinkMacs.Count;
			}
		}
		 

		/// <summary>
		/// List of Link Macs
		/// </summary>
		public BoundedList<MacAddress> LinkMacs
		{
			get
			{ 
				return linkMacs;
			}
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException();
				}
				// The replacement list must have the same entry bounds as the one made in the
				// constructor, so a caller cannot widen or narrow the limits by swapping the list.
				if (value.MinimumEntries != linkMacs.MinimumEntries || value.MaximumEntries != linkMacs.MaximumEntries)
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				linkMacs = value;
			}
		}
		
		#endregion
		#region IMessagePart Members
		
		/// <summary> 
		/// Gets the message id
		/// </summary> 
		ushort IMessagePart.MessageID
		{
			get { return 533; }
		} 
		 
		#endregion 

		#region IEquatable Members
		
		/// <summary>
		/// Matches this to another instance of this type by simple property
		/// equality
		/// </summary>
		/// <param name="other">The instance to compare to this</param>
		/// <returns>True if the object is simple property-wise equal</returns> 
		public bool Equals(GetUnicastDiscoveryLinkMacsResponse other)
		{
			if (other == null)
			{
				return false; 
			}
			// Lists are compared entry by entry through EntriesEqual rather than by reference.
			return OltEponPort.Equals(other.OltEponPort) && LinkMacs.EntriesEqual(other.LinkMacs); 
		}
		#endregion
		#region Pack/Unpack
		/// <summary>
		/// Packs the message to the given writer
		/// </summary>
		/// <param name="writer"> The writer to write message data to</param>
		public override void Pack(BinaryWriter writer)
		{
			oltEponPort.Pack(writer);
			
			// The layout is the port, then a one-byte count, then each MAC in list order. Unpack
			// reads in the same order.
			writer.Write(LinkMacsCount);
			for (int i = 0; i < LinkMacs.Count; i++)
			{
				LinkMacs[i].Pack(writer);
			}
		}
		/// <summary>
		/// Unpacks a message from the given reader
		/// </summary>
		/// <param name="reader">The reader to read message data from</param>
		public override void Unpack(BinaryReader reader)
		{
			oltEponPort.Unpack(reader);
			byte linkMacsCount = reader.ReadByte();
			// Clearing first stops a reused object from keeping entries from an earlier unpack. A
			// count of zero leaves the list empty.
			LinkMacs.Clear();
			// Each Add is expected to raise Count by one; otherwise this loop would not end.
			while (LinkMacs.Count < linkMacsCount)
			{
				MacAddress listItem = new MacAddress();
				listItem.Unpack(reader);
				LinkMacs.Add(listItem);
			}
		} 
		#endregion
		#region IHasByteLength Members
		 
		/// <summary>
		/// Gets the number of bytes needed to hold packed representation of the message
		/// </summary>
		/// <returns> Length of packed message</returns> 
		public int GetByteLength()
		{
			int length = 0;
			length += oltEponPort.GetByteLength();
			length += sizeof(byte);
			foreach (MacAddress element in LinkMacs)
			{
				// Each entry is counted as 6 bytes, which must equal what MacAddress.Pack writes.
				// For example, 3 MACs give the port length plus 1 plus 18.
				length += 6;
			}
			return length;
		}
		#endregion
		#region ICloneable Members

		/// <summary> 
		/// Creates a copy of the GetUnicastDiscoveryLinkMacsResponse
		/// </summary>
		/// <returns> The memberwise clone</returns>
		public GetUnicastDiscoveryLinkMacsResponse Clone()
		{
		 
			GetUnicastDiscoveryLinkMacsResponse result = new GetUnicastDiscoveryLinkMacsResponse();
			result.OltEponPort = OltEponPort.Clone();
			// The list is assigned through the property, so the clone's bounds must match the
			// defaults or the setter throws.
			result.LinkMacs = LinkMacs.Clone();
			return result;
		    
		}
    	
		/// <summary>
		/// Interface version of clone to implement ICloneable
		/// </summary>
		/// <returns></returns>
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
		#region ToSetRequest Members
		
		/// <summary>
		/// Creates a SetUnicastDiscoveryLinkMacsRequest from the GetUnicastDiscoveryLinkMacsResponse,
        /// suitable for sending if the object is used as a request to a device.
		/// </summary>
		/// <returns>The new object</returns>
		public SetUnicastDiscoveryLinkMacsRequest ToSetRequest()
		{
			SetUnicastDiscoveryLinkMacsRequest result = new SetUnicastDiscoveryLinkMacsRequest();
			result.OltEponPort = OltEponPort.Clone();
			result.LinkMacs = LinkMacs.Clone();
			return result;
		}
		#endregion
	}
}
