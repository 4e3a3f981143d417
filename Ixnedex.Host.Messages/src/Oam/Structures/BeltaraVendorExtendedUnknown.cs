/*
 * Keeps a vendor extended structure's payload as an opaque list of bytes. Packing writes the base
 * fields and then each byte, and unpacking reads every byte left in the stream. The payload has no
 * length prefix, so it has to come last in whatever the reader holds. The byte constructors chain
 * to the default constructor, which sets Op to Info before the bytes are appended. The two
 * descriptor classes expose the single Unknown field through getter and setter overrides.
 */
using Ixnedex.Host.MessageFramework;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// A vendor extended structure whose contents are not understood, kept as raw bytes.
	/// </summary>
	public class BeltaraVendorExtendedUnknown : BeltaraVendorExtendedBase, IEquatable<BeltaraVendorExtendedUnknown>
	{
		private Ixnedex.Host.MessageFramework.BoundedList<byte> unknown;
		
		/// <summary>
		/// Creates a new instance of the structure with default values.
		/// </summary>
		public BeltaraVendorExtendedUnknown()
		{
			// The setter below only accepts lists whose MinimumEntries and MaximumEntries match
			// this one.
			this.unknown = new Ixnedex.Host.MessageFramework.BoundedList<byte>();
			this.Op = BeltaraOpCode.Info;
		}
		
		/// <summary>
		/// Creates a new instance of the structure with the specified values.
		/// </summary>
		/// <param name="Unknown"></param>
		public BeltaraVendorExtendedUnknown(IEnumerable<byte> unknown)
		: this()
		{
			this.Unknown.AddRange( unknown );
		}
		
		/// <summary>
		/// Creates a new instance of the structure with the specified values.
		/// </summary>
		/// <param name="Unknown"></param>
		public BeltaraVendorExtendedUnknown(params byte[] unknown)
		: this()
		{
			this.Unknown.AddRange( unknown );
		}
		
		public Ixnedex.Host.MessageFramework.BoundedList<byte> Unknown
		{
			get
			{
				return this.unknown;
			}
			set
			{
				// Assigning the same list instance returns early, so no PropertyChanged event is
				// raised.
				if(object.ReferenceEquals(value, this.Unknown)) return;
				if(value == null) throw new System.ArgumentNullException();
				// A replacement list with different bounds is rejected here, so the bounds set at
				// construction persist for the object's lifetime.
				if(value.MinimumEntries != this.unknown.MinimumEntries || value.MaximumEntries != this.unknown.MaximumEntries) throw new System.ArgumentException( "MinimumEntries and MaximumEntries must match current value" );
				this.unknown = value;
				this.OnPropertyChanged( new PropertyChangedEventArgs( "Unknown" ) );
			}
		}
		
		/// <summary>
		/// Compares the structure against another structure to see if all of the parameters are equal.
		/// </summary>
		/// <param name="other"></param>
		/// <returns></returns>
		public bool Equals(BeltaraVendorExtendedUnknown other)
		{
			if(other == null) return false;
			return
				base.Equals( other )
				&& this.Unknown.EntriesEqual( other.Unknown );
		}

		public override bool Equals(BeltaraVendorExtendedBase other)
		{
			if(other == null) return false;
			// IsAssignableFrom accepts this type and its subclasses. Any other
			// BeltaraVendorExtendedBase returns false instead of failing the cast.
			if(typeof(BeltaraVendorExtendedUnknown).IsAssignableFrom(other.GetType()) == false) return false;
			return Equals((BeltaraVendorExtendedUnknown)other);
		}
		
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// Each entry goes out as one raw byte, for example three entries produce three bytes
			// after the base fields.
			for(int i = 0; i < this.Unknown.Count; i++)
			{
				writer.Write(this.Unknown[i]);
			}
		}

		public BeltaraVendorExtendedUnknown CloneSpecific()
		{
			// The clone comes from the default constructor, so its Op is Info, and only Unknown is
			// copied from this instance.
			BeltaraVendorExtendedUnknown clone = new BeltaraVendorExtendedUnknown();
			clone.Unknown = this.Unknown.Clone();
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			int num = 0;
			
			// The specific length equals the entry count, so a five-byte payload adds 5.
			num += this.Unknown.Count;
			
			return num;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Clearing first makes a repeated unpack replace the payload instead of appending
				// to it.
				this.Unknown.Clear();
				// With a 10-byte stream positioned at 4, this loop reads 6 bytes. It depends on
				// BaseStream supporting Length.
				while(reader.BaseStream.Position < reader.BaseStream.Length)
				{
					byte value = reader.ReadByte();
					this.Unknown.Add( value );
				}
			}
			catch(Exception)
			{
				// Any failure, such as a stream without Length, is reported as an unpack error
				// naming the Unknown field.
				throw new MessageUnpackException("Unknown");
			}
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
	class BeltaraVendorExtendedUnknownDescriptor : StructureDescriptor<BeltaraVendorExtendedUnknown>
	{
		public BeltaraVendorExtendedUnknownDescriptor()
		: base(
		@"BeltaraVendorExtendedUnknown",
		@"Beltara Vendor Extended Unknown",
		@"",
		Categories.Misc,
		null)
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			yield return new BeltaraVendorExtendedUnknown_UnknownFieldDescriptor();
		}
	}
	
	class BeltaraVendorExtendedUnknown_UnknownFieldDescriptor
		: FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<byte>, BeltaraVendorExtendedUnknown>
	{
		public BeltaraVendorExtendedUnknown_UnknownFieldDescriptor()
		: base(
		@"Unknown",
		@"Unknown",
		@"")
		{
		}
		
		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>( null, null, /* itemDescriptor */ null, null );
		}
		
		public override Ixnedex.Host.MessageFramework.BoundedList<byte> GetValue(BeltaraVendorExtendedUnknown parent)
		{
			return parent.Unknown;
		}

		public override void SetValue(BeltaraVendorExtendedUnknown parent, Ixnedex.Host.MessageFramework.BoundedList<byte> value)
		{
			parent.Unknown = value;
		}
	}
}
