using System.IO;
using System.ComponentModel;
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Contains information on all discovered links currently on the network.
    /// </summary>
	public class GetListOfDiscoveredLinksResponse :
		PackableNotifyBase,
		IMessageResponse,
		IEquatable<GetListOfDiscoveredLinksResponse>
	{
		BoundedList<MacAddress> linkMacs;

        /// <summary>
        /// Creates a new instance of a GetListOfDiscoveredLinksResponse
        /// </summary>
        public GetListOfDiscoveredLinksResponse()
		{
            // The list created here fixes the entry bounds that the LinkMacs setter requires every
            // replacement to match.
            linkMacs = new BoundedList<MacAddress>();
		}

        /// <summary>
        /// Gets / sets LinkMacs
        /// </summary>
		public BoundedList<MacAddress> LinkMacs
		{
			get { return linkMacs; }
			set
			{
				if((object)value == LinkMacs)
					return;
				
				if((object)value == null)
					throw new ArgumentNullException();
				
				if(value.MinimumEntries != linkMacs.MinimumEntries
					|| value.MaximumEntries != linkMacs.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				
				linkMacs = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
			}
		}

		/// <summary>
		/// Gets the message ID for the message, may differ based
		/// on message type
		/// </summary>
		ushort IMessagePart.MessageID { get { return 68; } }

		/// <summary>
		/// Checks to see if another GetListOfDiscoveredLinksResponse is the equal to this instance.
		/// </summary>
		public bool Equals(GetListOfDiscoveredLinksResponse other)
		{
			if(other == null)
				return false;

			return LinkMacs.EntriesEqual(other.LinkMacs);
		}

		/// <summary>
		/// Packs in GetListOfDiscoveredLinksResponse to a binary form for network transmission.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			for(int i = 0; i < LinkMacs.Count; i++)
			{
				LinkMacs[i].Pack(writer);
			}
		}

		/// <summary>
		/// Unpacks in GetListOfDiscoveredLinksResponse from binary data
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				LinkMacs.Clear();
				// With no count on the wire, the list ends where the stream ends.
				while(reader.BaseStream.Position < reader.BaseStream.Length)
				{
					MacAddress default_LinkMacs = new MacAddress();
					default_LinkMacs.Unpack(reader);
					LinkMacs.Add(default_LinkMacs);
				}
			}
			catch(Exception)
			{
				throw new MessageUnpackException("LinkMacs");
			}
		}

		//Length Checking
		/// <summary>
		/// Gets the size of the binary data for this GetListOfDiscoveredLinksResponse without actually converting
		/// the data
		/// </summary>
		/// <returns>The byte length of the binary data</returns>
		public virtual int GetByteLength()
		{
			int __length = 0;

			// Each MAC takes 6 bytes, so for example 4 links come to 24 bytes.
			__length += 6 * LinkMacs.Count;

			return __length;
		}
		
		/// <summary>
		/// Does a deep copy to create a new instance of GetListOfDiscoveredLinksResponse
		/// </summary>
		public GetListOfDiscoveredLinksResponse Clone()
		{
			GetListOfDiscoveredLinksResponse clone = new GetListOfDiscoveredLinksResponse();

			// The list is cloned so the copy and the original do not share entries.
			clone.LinkMacs = LinkMacs.Clone();

			return clone;
		}
		
		/// <summary>
		/// Does a deep copy to create a new instance of GetListOfDiscoveredLinksResponse
		/// </summary>
		object ICloneable.Clone()
		{
			return Clone();
		}
	}
}
