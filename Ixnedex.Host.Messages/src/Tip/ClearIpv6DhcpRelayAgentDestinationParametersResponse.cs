using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	///  Clear OLT IPv6 DHCP relay agent insertion options
	/// </summary>
	public class ClearIpv6DhcpRelayAgentDestinationParametersResponse : PackableNotifyBase, IMessageResponse, IEquatable<ClearIpv6DhcpRelayAgentDestinationParametersResponse>
	{
		/// <summary>
		///  Default Constructor.  Initializes object to a default state.
		/// </summary>
		public ClearIpv6DhcpRelayAgentDestinationParametersResponse()
		{
			//Init object types and default object values
			destID = 0;
		}
		
		private UInt16 destID;
		/// <summary>
		///  Destination ID
		/// </summary>
		public UInt16 DestID
		{
			get { return destID; }
			set 
			{ 
				// Unchanged values raise no change notification.
				if (value == DestID) return;

				destID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
			}
		}
		
		UInt16 IMessagePart.MessageID
		{
			// Must match the request's message ID, 482.
			get { return 482; }
		}
		
		
		/// <summary>
		///  Determines whether the specified object is equal to this instance.
		/// </summary>
		/// <param name="other">The object to compare with this instance.</param>
		/// <returns>
		/// True if the specified object is equal to this instance; otherwise, false.
		/// </returns>
		public bool Equals(ClearIpv6DhcpRelayAgentDestinationParametersResponse other)
		{
			if(other == null) return false;
			
			return DestID.Equals(other.DestID);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			// The reply body is only the 16-bit destination ID, which the sender checks against
			// the request.
			writer.Write(DestID);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				DestID = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DestID");
			}
				
		}

		public virtual int GetByteLength()
		{
			int ret = 0;
			ret += 2;
			return ret;
		}
		
		public ClearIpv6DhcpRelayAgentDestinationParametersResponse Clone()
		{
			ClearIpv6DhcpRelayAgentDestinationParametersResponse ret = new ClearIpv6DhcpRelayAgentDestinationParametersResponse();
			ret.DestID = DestID;
			return ret;
		}
		
		object ICloneable.Clone()
		{
			return Clone();
		}
	}

}
