/*
 * Models one IPv6 static binding entry with the same first five fields as the dynamic entry (Duid,
 * PrefixLen, Addr, LinkMac, SwitchingMac) but without the two lifetime counters. Pack, Unpack and
 * GetByteLength walk those fields in the same order, and the descriptor lists them in that order
 * too, so a change to one must be carried into the others. Equals and Clone work field by field
 * over the same set. The nested descriptors read and write the entry's properties from an object
 * parent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// The four component fields are kept non-null by the constructor and the throwing setters,
	/// which lets the serialization and comparison code call them without checks.
	/// </summary>
	public sealed class IPv6StaticBindingEntry : PackableBase, ICustomType, IEquatable<IPv6StaticBindingEntry>
	{
		private Duid duid;
		private byte prefixLen;
		private Ipv6Address addr;
		private MacAddress linkMac;
		private MacAddress switchingMac;

		/// <summary>
		/// Fresh default components and a zero prefix length make a new entry ready to pack,
		/// compare or fill by Unpack.
		/// </summary>
		public IPv6StaticBindingEntry()
		{
			this.duid = new Duid();
			this.prefixLen = 0;
			this.addr = new Ipv6Address();
			this.linkMac = new MacAddress();
			this.switchingMac = new MacAddress();
		}

		public Duid Duid
		{
			get { return this.duid; }
            set
            {
                // Refusing null keeps the Duid field always set, so Pack, Equals and GetByteLength
                // have an object to call.
                if (value == null)
                    throw new ArgumentNullException();

                this.duid = value;
            }
		}
		public byte PrefixLen
		{
			get { return this.prefixLen; }
			set { this.prefixLen = value; }
		}
		public Ipv6Address Addr
		{
			get { return this.addr; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				this.addr = value;
			}
		}
		public MacAddress LinkMac
		{
			get { return this.linkMac; }
			set
			{
				if (value == null)
					throw new ArgumentNullException();

				this.linkMac = value;
			}
		}
		public MacAddress SwitchingMac
		{
			get { return this.switchingMac; }
			set 
			{
				if (value == null)
					throw new ArgumentNullException();

				this.switchingMac = value; 
			}
		}


		#region IEquatable Members

		/// <summary>
		/// Stops at the first differing field and returns false for a null argument. With no
		/// lifetime fields, two entries equal on these five fields count as equal.
		/// </summary>
		public bool Equals(IPv6StaticBindingEntry other)
		{
			if (null == other)
				return false;

			if (!this.Duid.Equals(other.Duid))
				return false;
			if (!this.PrefixLen.Equals(other.PrefixLen))
				return false;
			if (!this.Addr.Equals(other.Addr))
				return false;
			if (!this.LinkMac.Equals(other.LinkMac))
				return false;
			if (!this.SwitchingMac.Equals(other.SwitchingMac))
				return false;

			return true;
		}

		#endregion

		#region IPackable Members

		/// <summary>
		/// Writes the five fields back to back with no tags or length prefix, so Unpack must read
		/// them in exactly this order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.Duid.Pack(writer);
			writer.Write(this.PrefixLen);
			this.Addr.Pack(writer);
			this.LinkMac.Pack(writer);
			this.SwitchingMac.Pack(writer);
		}

		/// <summary>
		/// Makes a deep copy: each component is cloned and PrefixLen copied, so editing the copy's
		/// components leaves the original unchanged.
		/// </summary>
		public IPv6StaticBindingEntry Clone()
		{
			var temp = new IPv6StaticBindingEntry();

			temp.Duid = this.Duid.Clone();
			temp.PrefixLen = this.PrefixLen;
			temp.Addr = this.Addr.Clone();
			temp.LinkMac = this.LinkMac.Clone();
			temp.SwitchingMac = this.SwitchingMac.Clone();

			return temp;
		}

		#endregion

		#region IHasByteLength Members

		/// <summary>
		/// Adds the Duid's own length to 1 + 16 + 6 + 6 = 29 fixed bytes; a Duid reporting 10 bytes
		/// gives 39. The constants assume Ipv6Address packs to 16 bytes and MacAddress to 6.
		/// </summary>
		public int GetByteLength()
		{
			int length = 0;

			length += this.Duid.GetByteLength();
			length += 1;			// PrefixLen
			length += 16;			// Addr
			length += 6;			// LinkMac
			length += 6;			// SwitchingMac

			return length;
		}

		#endregion

		#region IUnpackable Members

		/// <summary>
		/// Refills the existing component objects in place, in Pack order. If ReadByte hits the end
		/// of the stream, BinaryReader throws EndOfStreamException after Duid has already been
		/// overwritten.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			this.Duid.Unpack(reader);
			this.PrefixLen = reader.ReadByte();
			this.Addr.Unpack(reader);
			this.LinkMac.Unpack(reader);
			this.SwitchingMac.Unpack(reader);
		}

		#endregion

		#region ICloneable Members

		/// <summary>
		/// Returns the typed deep copy as an object for the non-generic interface.
		/// </summary>
		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
	}

	#region Descriptors

	/// <summary>
	/// Registers the static entry's layout with the framework under the Layer3 category, with no
	/// length field and five field descriptors.
	/// </summary>
	internal sealed class IPv6StaticBindingEntryDescriptor : StructureDescriptor<IPv6StaticBindingEntry>
	{
		#region StructureDescriptor overrides

		public override string ShortName
		{
			get { return "IPv6StaticBindingEntry"; }
		}

		public override string LongName
		{
			get { return "I Pv6 Static Binding Entry"; }
		}

		public override string Description
		{
			get { return "A full IPv6 static binding entry"; }
		}

		public override ICategory Category
		{
			get { return Categories.Layer3; }
		}

		public override ILengthFieldInfo LengthFieldInfo
		{
			get { return null; }
		}

		/// <summary>
		/// Builds fresh descriptors on each call, in the same order as Pack and Unpack.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
						{
						    new IPv6StaticBindingEntryDescriptor.DuidFieldDescriptor(),
						    new IPv6StaticBindingEntryDescriptor.PrefixLenFieldDescriptor(),
						    new IPv6StaticBindingEntryDescriptor.AddrFieldDescriptor(),
						    new IPv6StaticBindingEntryDescriptor.LinkMacFieldDescriptor(),
						    new IPv6StaticBindingEntryDescriptor.SwitchingMacFieldDescriptor()
						};
		}

		#endregion

		private sealed class DuidFieldDescriptor : FieldDescriptor<Duid>
		{
			public override string ShortName
			{
				get { return "Duid"; }
			}

			public override string LongName
			{
				get { return "Duid"; }
			}

			public override string Description
			{
				get { return "Client DUID"; }
			}

			/// <summary>
			/// A null parent gives ArgumentNullException and any other type gives
			/// ArgumentException. Because the entry class is sealed, only an IPv6StaticBindingEntry
			/// passes the IsAssignableFrom check. The descriptors below use the same checks.
			/// </summary>
			public override Duid GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(IPv6StaticBindingEntry).IsAssignableFrom(parent.GetType()))
				{
					var temp = (IPv6StaticBindingEntry)parent;
					return temp.Duid;
				}
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Assigns through the property, so a null Duid throws from its setter after the parent
			/// checks pass.
			/// </summary>
			public override void SetValue(object parent, Duid value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(IPv6StaticBindingEntry).IsAssignableFrom(parent.GetType()))
				{
					var temp = (IPv6StaticBindingEntry)parent;
					temp.Duid = value;
				}
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private sealed class PrefixLenFieldDescriptor : FieldDescriptor<byte >
		{
			public override string ShortName
			{
				get { return "PrefixLen"; }
			}

			public override string LongName
			{
				get { return "Prefix Len"; }
			}

			public override string Description
			{
				get { return "Prefix length (0 indicates the next field is a full IP address, not a prefix)"; }
			}

			public override byte  GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(IPv6StaticBindingEntry).IsAssignableFrom(parent.GetType()))
				{
					var temp = (IPv6StaticBindingEntry)parent;
					return temp.PrefixLen;
				}
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			/// <summary>
			/// Any byte from 0 to 255 is accepted and stored as is.
			/// </summary>
			public override void SetValue(object parent, byte  value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(IPv6StaticBindingEntry).IsAssignableFrom(parent.GetType()))
				{
					var temp = (IPv6StaticBindingEntry)parent;
					temp.PrefixLen = value;
				}
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		private sealed class AddrFieldDescriptor : FieldDescriptor<Ipv6Address >
		{
			public override string ShortName
			{
				get { return "Addr"; }
			}

			public override string LongName
			{
				get { return "Addr"; }
			}

			public override string Description
			{
				get { return "IPv6 address/prefix"; }
			}

			public override Ipv6Address  GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(IPv6StaticBindingEntry).IsAssignableFrom(parent.GetType()))
				{
					var temp = (IPv6StaticBindingEntry)parent;
					return temp.Addr;
				}
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, Ipv6Address  value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(IPv6StaticBindingEntry).IsAssignableFrom(parent.GetType()))
				{
					var temp = (IPv6StaticBindingEntry)parent;
					temp.Addr = value;
				}
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Exposes LinkMac; a null value passed to SetValue is rejected by the property setter.
		/// </summary>
		private sealed class LinkMacFieldDescriptor : FieldDescriptor<MacAddress >
		{
			public override string ShortName
			{
				get { return "LinkMac"; }
			}

			public override string LongName
			{
				get { return "Link MAC"; }
			}

			public override string Description
			{
				get { return "Link MAC address"; }
			}

			public override MacAddress  GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(IPv6StaticBindingEntry).IsAssignableFrom(parent.GetType()))
				{
					var temp = (IPv6StaticBindingEntry)parent;
					return temp.LinkMac;
				}
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, MacAddress  value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(IPv6StaticBindingEntry).IsAssignableFrom(parent.GetType()))
				{
					var temp = (IPv6StaticBindingEntry)parent;
					temp.LinkMac = value;
				}
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}

		/// <summary>
		/// Exposes SwitchingMac, the last field of the layout, which is a separate property from
		/// LinkMac though both use MacAddress.
		/// </summary>
		private sealed class SwitchingMacFieldDescriptor : FieldDescriptor<MacAddress >
		{
			public override string ShortName
			{
				get { return "SwitchingMac"; }
			}

			public override string LongName
			{
				get { return "Switching MAC"; }
			}

			public override string Description
			{
				get { return "Forwarding MAC address"; }
			}

			public override MacAddress  GetValue(object parent)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(IPv6StaticBindingEntry).IsAssignableFrom(parent.GetType()))
				{
					var temp = (IPv6StaticBindingEntry)parent;
					return temp.SwitchingMac;
				}
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}

			public override void SetValue(object parent, MacAddress  value)
			{
				if (parent == null)
					throw new ArgumentNullException("parent");

				if (parent != null && typeof(IPv6StaticBindingEntry).IsAssignableFrom(parent.GetType()))
				{
					var temp = (IPv6StaticBindingEntry)parent;
					temp.SwitchingMac = value;
				}
				else
					throw new ArgumentException("parent was not of correct type for this field");
			}
		}
	}

	#endregion
}
