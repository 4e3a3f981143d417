/*
 * Holds the reply to message 482, carrying the same single 16-bit DestID as its request. Its
 * packing, length, cloning and equality follow the request's layout, so a reply read with Unpack
 * yields the DestID that SendResult compares with the one sent.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public sealed class ClearIpv6DhcpRelayAgentDestinationParametersResponse : PackableBase, IMessageResponse, IEquatable<ClearIpv6DhcpRelayAgentDestinationParametersResponse>
	{
		public ClearIpv6DhcpRelayAgentDestinationParametersResponse()
		{
			destID = 0;
		}
		
		private UInt16 destID;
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
		/// Explicit IMessagePart member; 482 ties the reply to the same message ID as its request.
		/// </summary>
		UInt16 IMessagePart.MessageID
		{
                       get
                       {
			       return 482;
		       }
		}

		#region IEquatable< ClearIpv6DhcpRelayAgentDestinationParametersResponse > Members

		/// <summary>
		/// A null argument returns false; otherwise equality depends on DestID alone.
		/// </summary>
		public Boolean Equals( ClearIpv6DhcpRelayAgentDestinationParametersResponse other )
		{
			if( object.ReferenceEquals( other, null ) )
			{
				return false;
			}
			
			return ( DestID.Equals( other.DestID ) );
		}
		#endregion

		#region IBytePackable Members

		public override void Pack( BinaryWriter writer )
		{
			writer.Write( DestID );
		}

		/// <summary>
		/// Reads exactly two bytes as a little-endian UInt16, the inverse of Pack; a stream with
		/// fewer bytes makes BinaryReader throw.
		/// </summary>
		public override void Unpack( BinaryReader reader )
		{
			DestID = reader.ReadUInt16();
		}
		#endregion
		
		#region IHasByteLength Members

		/// <summary>
		/// Fixed at 2 bytes to match the one UInt16 that Pack writes.
		/// </summary>
		public Int32 GetByteLength()
		{
			Int32 length = 0;
			
			length += 2; // DestID.
			
			return length;
		}
		#endregion

		#region ISpecificCloneable< ClearIpv6DhcpRelayAgentDestinationParametersResponse > Members

		public ClearIpv6DhcpRelayAgentDestinationParametersResponse Clone()
		{
			ClearIpv6DhcpRelayAgentDestinationParametersResponse clone = new ClearIpv6DhcpRelayAgentDestinationParametersResponse();
			
			clone.DestID = DestID;
			
			return clone;
		}

		Object ICloneable.Clone()
		{
			return Clone();
		}
		
		#endregion
	}
}
