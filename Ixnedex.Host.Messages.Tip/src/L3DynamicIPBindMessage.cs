/*
 * Holds one L3 dynamic IP bind notification as four values and moves it to and from a binary
 * stream. Pack and Unpack use the fixed order Link, ClientMac, ClientIp, Vid, and GetByteLength
 * adds up the same four sizes. The constructor gives every field a value, the address setters
 * refuse default values, and Equals and Clone cover the same four fields.
 */
using System;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Data structure representing the layer 3 dynamic IP bind mechanism.
	/// </summary>
	public sealed class L3DynamicIPBindMessage : PackableBase, IMessageResponse, ICloneable, IEquatable<L3DynamicIPBindMessage>
	{
		
		
		// Link
		private MacAddress link;
		// ClientMac
		private MacAddress clientMac;
		// ClientIp
		private IpAddress clientIp;
		// Vid
		private UInt16 vid;
		
		public L3DynamicIPBindMessage()
		{
			// Initialize mutables.
			this.link = new MacAddress();
			this.clientMac = new MacAddress();
			this.clientIp = new IpAddress();
			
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
				// Rejecting default(MacAddress) keeps an instance in Link for Pack, Unpack and
				// Clone to call into.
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
		
		public IpAddress ClientIp
		{
			get
			{
				return this.clientIp;
			}
			set
			{
				if (value == default(IpAddress))
				{
					throw new ArgumentNullException();
				}
				
				this.clientIp = value;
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
		
				/// <summary>
				/// Must equal the 32775 reported by L3DynamicIPBindDescriptor.
				/// </summary>
				UInt16 IMessagePart.MessageID
		{
			get
			{
				return (32775);
			}
		}
		
		public Boolean Equals(L3DynamicIPBindMessage other)
		{
			if (other == null)
			{
				return false;
			}
			
			// Returns true only when all four fields match. ClientIp is compared through
			// Equals(Object) because of the cast.
			if (this.Link.Equals(other.Link)
			    && this.ClientMac.Equals(other.ClientMac)
				&& this.ClientIp.Equals((Object)other.ClientIp)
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
			
			this.ClientIp.Pack(writer);
			
			// BinaryWriter writes the UInt16 Vid as two little-endian bytes, the last 2 of the 18
			// counted by GetByteLength.
			writer.Write(this.Vid);
					}
		
		
		public override void Unpack(BinaryReader reader)
		{
			
			// Reads in the same order Pack writes. The three address fields are filled by their
			// own Unpack calls on the instances already held.
			this.Link.Unpack(reader);
			
			this.ClientMac.Unpack(reader);
			
			this.ClientIp.Unpack(reader);
			
			this.Vid = reader.ReadUInt16();
					}
		
		#endregion
		
		#region IHasByteLength
		
		/// <summary>
		/// Adds one term per field in Pack order: 6 + 6 + 4 + 2 = 18 bytes. Keep it in step with
		/// Pack if a field changes.
		/// </summary>
		public int GetByteLength()
		{
			Int32 length = 0;
			
			length += 6;
			
			length += 6;
			
			length += 4;
			
			length += 2;
			
			return (length);
		}
		
		#endregion
		
		#region ICloneable

		public L3DynamicIPBindMessage Clone()
		{
			L3DynamicIPBindMessage copy = new L3DynamicIPBindMessage();
	
            // Assigning through the setters means each cloned address also goes through the
            // default-value check.
            copy.Link = this.Link.Clone();
            copy.ClientMac = this.ClientMac.Clone();
            copy.ClientIp = this.ClientIp.Clone();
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
