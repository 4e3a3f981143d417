/*
 * Holds the PPPoE session unbind notification that the OLT sends with message ID 32786: link MAC,
 * client MAC, session ID and VID. Each property raises PropertyChanged when its value changes.
 * Pack writes Link, ClientMac, SessionId and Vid in that order, and Unpack reads them back in the
 * same order. A read failure becomes a MessageUnpackException naming the field. GetByteLength adds
 * the sizes of the same four fields.
 */
using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// PppoeSessionUnbindForLegacyBridgingModesMessage
	/// </summary>
	public class PppoeSessionUnbindForLegacyBridgingModesMessage
		: PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<PppoeSessionUnbindForLegacyBridgingModesMessage>
	{
		private MacAddress link;
		private MacAddress clientMac;
		private ushort sessionId;
		private ushort vid;
		

		#region Constructors

		public PppoeSessionUnbindForLegacyBridgingModesMessage()
		{
			// Non-null MacAddress objects are created so that Unpack can fill them in place and
			// Pack and Equals never dereference null.
			link = new MacAddress();
			clientMac = new MacAddress();
			sessionId = 0;
			vid = 0;
		}

		#endregion
		//------------------------------------------------------------------
		#region Fields and Properties
		

		/// <summary>
		/// MAC address of logical link assocated with this client
		/// </summary>
		public MacAddress Link
		{
			get { return link;  }
            set
			{
				// A value equal to the current one returns without an event; otherwise null is
				// rejected before the field changes.
				if(value == Link)
					return;
				if(value == null)
                    throw new ArgumentNullException();
        		link = value;
        		OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}


		/// <summary>
		/// MAC address of PPPoE client
		/// </summary>
		public MacAddress ClientMac
		{
			get { return clientMac;  }
            set
			{
				if(value == ClientMac)
					return;
				if(value == null)
                    throw new ArgumentNullException();
        		clientMac = value;
        		OnPropertyChanged(new PropertyChangedEventArgs("ClientMac"));
			}
		}


		/// <summary>
		/// Client PPPoE session
		/// </summary>
		public ushort SessionId
		{
			get { return sessionId;  }
            set
			{
				if(value == SessionId)
					return;
        		sessionId = value;
        		OnPropertyChanged(new PropertyChangedEventArgs("SessionId"));
			}
		}


		/// <summary>
		/// VID associatd with client.  For Legacy Bridging modes, this VID is tthe One VID
		/// </summary>
		public ushort Vid
		{
			get { return vid;  }
            set
			{
				if(value == Vid)
					return;
        		vid = value;
        		OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
			}
		}
		#endregion
		#region IMessageResponse Members

		ushort IMessagePart.MessageID
		{
			get
			{
				// Must stay equal to the ID given in
				// PppoeSessionUnbindForLegacyBridgingModesDescriptor so the framework maps
				// incoming frames to this class.
				return 32786;
			}
		}
		#endregion
		public bool Equals(PppoeSessionUnbindForLegacyBridgingModesMessage other)
		{
			if(other == null)
			{
				return false;
			}
			// The MAC addresses are compared with Equals and the IDs by value; the first field
			// that differs ends the check.
			if(!Link.Equals(other.Link))
			{
				return false;
			}
			if(!ClientMac.Equals(other.ClientMac))
			{
				return false;
			}
			if(!SessionId.Equals(other.SessionId))
			{
				return false;
			}
			if(!Vid.Equals(other.Vid))
			{
				return false;
			}
			return true;
		}
		public override void Pack(BinaryWriter writer)
		{
			Link.Pack(writer);
			ClientMac.Pack(writer);
			// BinaryWriter writes each ushort as 2 little-endian bytes, so a session ID of 0x0102
			// goes out as 02 01.
			writer.Write(SessionId);
			writer.Write(Vid);
		}
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// The existing MacAddress is filled in place instead of reassigned, so this class
				// raises no PropertyChanged for Link or ClientMac during Unpack.
				Link.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Link");
			}
			try
			{
				ClientMac.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("ClientMac");
			}
			try
			{
				SessionId = reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("SessionId");
			}
			try
			{
				Vid = reader.ReadUInt16();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Vid");
			}
		}
		/// <summary>
		/// Returns the byte length of this packer when packed.
		/// </summary>
		/// <returns></returns>
		public virtual int GetByteLength()
		{
		 	// The total is 6 + 6 + 2 + 2 = 16 bytes: two 6-byte MACs and two ushorts. These sums
		 	// must track any change to Pack.
		 	int length = 0;
		 	length += 6;
		 	length += 6;
		 	length += 2;
		 	length += 2;
		 	return length;
		}
		public PppoeSessionUnbindForLegacyBridgingModesMessage Clone()
		{
			PppoeSessionUnbindForLegacyBridgingModesMessage clone = new PppoeSessionUnbindForLegacyBridgingModesMessage();
			// Both MACs are cloned so the copy and the original do not share mutable address
			// objects.
			clone.Link = Link.Clone();
			clone.ClientMac = ClientMac.Clone();
			clone.SessionId = SessionId;
			clone.Vid = Vid;
			return clone;
		}
		#region ICloneable Members
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion
	}
}
