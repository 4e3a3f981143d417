/*
 * Holds one port VLAN entry: two VLAN tags, then ingress and egress modification codes, then a
 * reserved byte, packed and unpacked in that fixed order. Property setters raise a change
 * notification only when the value actually differs. The tag setters reject null, so Pack, Equals
 * and Clone can dereference both tags without checks. Unpack reads the fields in the same order
 * that Pack writes them, and GetByteLength has to stay in step with both.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
namespace Ixnedex.Host.Messages.Version1.Structures
{
	public class OnuPortVlanSingle
	: PackableNotifyBase, ICustomType, IEquatable<OnuPortVlanSingle>
	{
		private VlanTag ingressVlan;
		private VlanTag translatedVlan;
		private OnuPortVlanMod ingressMod;
		private OnuPortVlanMod egressMod;
		private Byte reserved;
		public OnuPortVlanSingle()
		{
			this.ingressVlan = new VlanTag();
			this.translatedVlan = new VlanTag();
			this.ingressMod = ((OnuPortVlanMod)(OnuPortVlanMod.PassUnmodified));
			this.egressMod = ((OnuPortVlanMod)(OnuPortVlanMod.PassUnmodified));
			this.reserved = ((Byte)(0));
		}
		/// <summary>
		/// Assigns through the properties, so a null tag throws ArgumentNullException here just as
		/// it would from the setter.
		/// </summary>
		public OnuPortVlanSingle(VlanTag ingressVlan, VlanTag translatedVlan, OnuPortVlanMod ingressMod, OnuPortVlanMod egressMod, Byte reserved)
		: this()
		{
			this.IngressVlan = (ingressVlan);
			this.TranslatedVlan = (translatedVlan);
			this.IngressMod = (ingressMod);
			this.EgressMod = (egressMod);
			this.Reserved = (reserved);
		}
		public VlanTag IngressVlan
		{
			get
			{
				return this.ingressVlan;
			}
			set
			{
				if (value == this.IngressVlan)
				{
					return;
				}
				// The stored tag starts non-null and this check keeps it that way, which Pack,
				// Equals and Clone depend on.
				if (value == null)
				{
					throw (new ArgumentNullException());
				}
				this.ingressVlan = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("IngressVlan"));
			}
		}
		public VlanTag TranslatedVlan
		{
			get
			{
				return this.translatedVlan;
			}
			set
			{
				if (value == this.TranslatedVlan)
				{
					return;
				}
				if (value == null)
				{
					throw (new ArgumentNullException());
				}
				this.translatedVlan = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("TranslatedVlan"));
			}
		}
		public OnuPortVlanMod IngressMod
		{
			get
			{
				return this.ingressMod;
			}
			set
			{
				if (value == this.IngressMod)
				{
					return;
				}
				this.ingressMod = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("IngressMod"));
			}
		}
		public OnuPortVlanMod EgressMod
		{
			get
			{
				return this.egressMod;
			}
			set
			{
				if (value == this.EgressMod)
				{
					return;
				}
				this.egressMod = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("EgressMod"));
			}
		}
		public Byte Reserved
		{
			get
			{
				return this.reserved;
			}
			set
			{
				if (value == this.Reserved)
				{
					return;
				}
				this.reserved = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}
		public bool Equals(OnuPortVlanSingle other)
		{
			if (other == null)
			{
				return false;
			}
			if (!this.IngressVlan.Equals(other.IngressVlan))
				return false;
			if (!this.TranslatedVlan.Equals(other.TranslatedVlan))
				return false;
			if (!this.IngressMod.Equals(other.IngressMod))
				return false;
			if (!this.EgressMod.Equals(other.EgressMod))
				return false;
			if (!this.Reserved.Equals(other.Reserved))
				return false;
			return true;
		}
		public override void Pack(BinaryWriter writer)
		{
			this.IngressVlan.Pack(writer);
			this.TranslatedVlan.Pack(writer);
			// Each enum is narrowed to a single byte, matching the one-byte reads in Unpack.
			writer.Write((Byte)this.IngressMod);
			writer.Write((Byte)this.EgressMod);
			writer.Write((Byte)this.Reserved);
		}
		public OnuPortVlanSingle Clone()
		{
			OnuPortVlanSingle value = new OnuPortVlanSingle();
			// The tags are passed through VlanTag.Clone rather than assigned as they are; the enum
			// and byte fields are values and copy directly.
			value.IngressVlan = this.IngressVlan.Clone();
			value.TranslatedVlan = this.TranslatedVlan.Clone();
			value.IngressMod = this.IngressMod;
			value.EgressMod = this.EgressMod;
			value.Reserved = this.Reserved;
			return value;
		}
		public int GetByteLength()
		{
			// Counts each VlanTag as 2 bytes and each remaining field as 1, giving 2 + 2 + 1 + 1 +
			// 1 = 7 bytes whatever the content.
			int ret_ = 0;
			ret_ += 2;
			ret_ += 2;
			ret_ += 1;
			ret_ += 1;
			ret_ += 1;
			return ret_;
		}
		public override void Unpack(BinaryReader reader)
		{
			// Each field's read is wrapped separately, so a short stream reports the first field
			// that could not be read.
			try 
			{
				// The existing tag object is filled in place rather than replaced, so the
				// IngressVlan setter and its change notification are not invoked.
				this.IngressVlan.Unpack(reader);
			}
			catch (Exception)
			{
				throw (new MessageUnpackException("IngressVlan"));
			}
			try 
			{
				this.TranslatedVlan.Unpack(reader);
			}
			catch (Exception)
			{
				throw (new MessageUnpackException("TranslatedVlan"));
			}
			try 
			{
				// The cast accepts any byte, including values that have no named OnuPortVlanMod
				// member.
				this.IngressMod = (OnuPortVlanMod)reader.ReadByte();
			}
			catch (Exception)
			{
				throw (new MessageUnpackException("IngressMod"));
			}
			try 
			{
				this.EgressMod = (OnuPortVlanMod)reader.ReadByte();
			}
			catch (Exception)
			{
				throw (new MessageUnpackException("EgressMod"));
			}
			try 
			{
				this.Reserved = reader.ReadByte();
			}
			catch (Exception)
			{
				throw (new MessageUnpackException("Reserved"));
			}
		}
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2225:OperatorOverloadsHaveNamedAlternates")]
		object ICloneable.Clone()
		{
			// Lets callers that hold only the interface get the typed copy with its cloned tags.
			return this.Clone();
		}
	}
}
