/*
 * Defines the reply to message 262, holding the same single Link field as the request. The
 * request's SendResult compares this Link against what was sent. Link starts as a new MacAddress
 * and its setter refuses null, so packing, unpacking, equality and cloning can always work on it
 * directly. Each of these covers Link alone.
 */
using System;
using System.IO;
using System.ComponentModel.Composition;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class DeleteMulticastLinkConfigurationLegacyResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<DeleteMulticastLinkConfigurationLegacyResponse>
	{
		public DeleteMulticastLinkConfigurationLegacyResponse()
		{
			link = new MacAddress();
		}

		private MacAddress link;
		/// <summary>
		/// Target OLT link
		/// </summary>
		public MacAddress Link
		{
			get
			{
				return link;
			}
			set
			{
				// Same rule as the request: an equal value skips the change event, and null
				// throws.
				if (value == Link) return;
				if (value == null) throw new ArgumentNullException();
				link = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}

		/// <summary>
		/// Matches the 262 returned by the request class.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 262; } }
        #region Implementation of IEquatable<DeleteMulticastLinkConfigurationLegacyResponse>
        
        public bool Equals(DeleteMulticastLinkConfigurationLegacyResponse other)
        {
            if (other == null) 
                return false;
            
            return true
            	&& this.Link.Equals(other.Link);
        }
        #endregion

        public override void Pack(BinaryWriter writer)
        {
            this.Link.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
			try
			{
				// Fills the existing MacAddress in place; a failure becomes MessageUnpackException
				// naming Link.
				this.Link.Unpack(reader);
			}
			catch (Exception ex)
			{
				throw new MessageUnpackException("Link");
			}
        }
#region IHasByteLength Members

		public virtual int GetByteLength()
		{
			int length = 0;
			
			// A MAC address takes six bytes.
			length += 6; // Link
			return length;
		}

		#endregion
#region Clone
        public DeleteMulticastLinkConfigurationLegacyResponse Clone()
        {
            DeleteMulticastLinkConfigurationLegacyResponse item = new DeleteMulticastLinkConfigurationLegacyResponse();
            
            item.Link = this.Link.Clone();
            return item;
        }
        
        object ICloneable.Clone()
        {
            return this.Clone();
        }
#endregion
	}
}
