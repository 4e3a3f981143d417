/*
 * Reply carrying the current multicast links as a bounded list of MAC addresses. The body has no
 * count prefix: Pack writes the MACs back to back, and Unpack keeps reading MACs until the stream
 * ends. The number of entries therefore comes from the body length, at six bytes per entry. The
 * Links setter only accepts lists whose entry bounds match the current list.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using MacAddress = Utilities.MacAddress;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class GetListOfMulticastLinksLegacyResponse : PackableBase, IMessageResponse, IEquatable<GetListOfMulticastLinksLegacyResponse>
    {
		#region IMessagePart Members for GetListOfMulticastLinksLegacy
		
		ushort IMessagePart.MessageID
		{
			get { return GetListOfMulticastLinksLegacyDescriptor.MessageOpCode; }
		}
		
		#endregion
		private BoundedList<MacAddress> links;
		
		public GetListOfMulticastLinksLegacyResponse()
        {
            this.links = new BoundedList<MacAddress>();
        }

		#region Custom Accessors

        public BoundedList<MacAddress> Links 
		{
			get { return this.links; }
			set 
			{
			    if(value == null)
					throw new ArgumentNullException();
			    // Keeps the bounds set up by the constructor. For example, assigning a list built
			    // with a different MaximumEntries throws ArgumentException.
			    if((value.MinimumEntries != this.links.MinimumEntries)
					|| (value.MaximumEntries != this.links.MaximumEntries))
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
			    this.links = value;
			}
		} 

		#endregion  



        #region IEquatable<GetListOfMulticastLinksLegacyResponse> Members

        public bool Equals(GetListOfMulticastLinksLegacyResponse other)
        {
            if (other == null) { return false; }
            return this.Links.EntriesEqual(other.Links);
        }

        #endregion IEquatable<GetListOfMulticastLinksLegacyResponse> Members

        #region IPackable Members

        public override void Pack(System.IO.BinaryWriter writer)
		{
			foreach(MacAddress curEntry in this.Links)
				curEntry.Pack(writer);
		}
		
		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Clears first so that unpacking into a reused object does not append to the old
			// entries.
			this.Links.Clear();
			// Example: 18 bytes left in the stream, at six bytes per MAC, yield three entries.
			while(reader.BaseStream.Position < reader.BaseStream.Length)
			{
				MacAddress Links = new MacAddress();
				Links.Unpack(reader);
				this.Links.Add(Links);
			}
		}
		
		#endregion
		
		#region IHasByteLength Members
		
		public int GetByteLength()
		{
			int byteLength = 0;
			// Example: three links give 6 * 3 = 18 bytes.
			byteLength += (6 * Links.Count);
			return byteLength;
		}

		#endregion

		#region IMessagePart Members
		
		public GetListOfMulticastLinksLegacyResponse Clone()
		{
			GetListOfMulticastLinksLegacyResponse newMessagePart = new GetListOfMulticastLinksLegacyResponse();
			// The cloned list's bounds must equal those of the new instance's default list, or the
			// setter throws.
			newMessagePart.Links = this.Links.Clone();
			return newMessagePart;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		#endregion
		

	}
}
