/*
 * Holds one PPPoE session bind notification for legacy bridging modes as four values and converts
 * it to and from a binary stream. Pack and Unpack use the fixed order Link, ClientMac, SessionId,
 * Vid, and GetByteLength sums the matching sizes. The constructor sets every field, the two
 * address setters refuse default values, and Equals and Clone cover the same four fields.
 */
using System;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Data structure representing the PPPoE Bind for Legacy Bridging Mode notification.
	/// </summary>
	public sealed class PppoeSessionBindForLegacyBridgingModesMessage : PackableBase, IMessageResponse, ICloneable, IEquatable<PppoeSessionBindForLegacyBridgingModesMessage>
	{
		
		
		// Link
		private MacAddress link;
		// ClientMac
		private MacAddress clientMac;
		// SessionId
		private UInt16 sessionId;
		// Vid
		private UInt16 vid;
		
		public PppoeSessionBindForLegacyBridgingModesMessage()
		{
			// Initialize mutables.
			this.link = new MacAddress();
			this.clientMac = new MacAddress();
			
			this.sessionId = 0;
			this.vid = 0;
					}
		
		public MacAddress Link
		{
			get
			{
				return this.link;
			}
			set
			{
				// Rejects default(MacAddress) with ArgumentNullException, so Link keeps an
				// instance that Pack, Unpack and Clone can call into.
				if (value == default(MacAddress))
				{
					throw new ArgumentNullException();
				}
				
				this.link = value;
			}
		}
		
		public MacAddress ClientMac
		{
			get
			{
				return this.clientMac;
			}
			set
			{
				if (value == default(MacAddress))
				{
					throw new ArgumentNullException();
				}
				
				this.clientMac = value;
			}
		}
		
		public UInt16 SessionId
		{
			get
			{
				return this.sessionId;
			}
			set
			{
				this.sessionId = value;
			}
		}
		
		public UInt16 Vid
		{
			get
			{
				return this.vid;
			}
			set
			{
				this.vid = value;
			}
		}
		
				UInt16 IMessagePart.MessageID
		{
			get
			{
				// The value 32785 identifies this message type and is separate from the 32775 and
				// 32776 of the L3 bind and unbind messages.
				return (32785);
			}
		}
		
		public Boolean Equals(PppoeSessionBindForLegacyBridgingModesMessage other)
		{
			if (other == null)
			{
				return false;
			}
			
			// Returns true only when all four fields match; a null other has already given false.
			if (this.Link.Equals(other.Link)
			    && this.ClientMac.Equals(other.ClientMac)
			    && this.SessionId.Equals(other.SessionId)
				&& this.Vid.Equals(other.Vid))
			{
				return true;
			}
			
			return false;
		}
		
		#region IPackable Members
		
		public override void Pack(BinaryWriter writer)
		{
			
			this.Link.Pack(writer);
			
			this.ClientMac.Pack(writer);
			
			// SessionId and Vid are each written as a two-byte little-endian UInt16.
			writer.Write(this.SessionId);
			
			writer.Write(this.Vid);
					}
		
		
		public override void Unpack(BinaryReader reader)
		{
			
			// Reads back in Pack order, so SessionId is read before Vid.
			this.Link.Unpack(reader);
			
			this.ClientMac.Unpack(reader);
			
			this.SessionId = reader.ReadUInt16();
			
			this.Vid = reader.ReadUInt16();
					}
		
		#endregion
		
		#region IHasByteLength
		
		/// <summary>
		/// 6 + 6 + 2 + 2 = 16 bytes, two fewer than the L3 bind message, because SessionId takes 2
		/// bytes where ClientIp takes 4.
		/// </summary>
		public int GetByteLength()
		{
			Int32 length = 0;
			
			length += 6;
			
			length += 6;
			
			length += 2;
			
			length += 2;
			
			return (length);
		}
		
		#endregion
		
		#region ICloneable

		public PppoeSessionBindForLegacyBridgingModesMessage Clone()
		{
			PppoeSessionBindForLegacyBridgingModesMessage copy = new PppoeSessionBindForLegacyBridgingModesMessage();
	
            // Setters also run on the copy, so cloned addresses face the same default-value check.
            copy.Link = this.Link.Clone();
            copy.ClientMac = this.ClientMac.Clone();
            copy.SessionId = this.SessionId;
            copy.Vid = this.Vid;
	
			return (copy);
		}
		
		Object ICloneable.Clone()
		{
			return (this.Clone());
		}
		
		#endregion
	}
	}
