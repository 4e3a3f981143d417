/*
 * Models a descriptor variant whose branch is pinned to End and whose payload is an open-ended run
 * of bytes. Packing writes the base header and then each byte in order; unpacking clears the list
 * and reads bytes until the underlying stream ends, so this structure has to be the last thing in
 * the stream it is read from. The two internal descriptor classes expose the byte list to the
 * message framework under the field name "Unknown" for reading and writing.
 */
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using System;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TekVarDescriptorEnd: TekVarDescriptorBase, IEquatable<TekVarDescriptorEnd>
	{
		private BoundedList<Byte> unknown;

		public TekVarDescriptorEnd(): base()
		{
			unknown = new BoundedList<Byte>();
			// base.Branch goes straight to the base setter, since the override below refuses
			// assignments and would not store the value.
			base.Branch = TekBranch.End;
		}

		public TekVarDescriptorEnd(IEnumerable<Byte> unknown): this()
		{
			this.Unknown.AddRange(unknown);
		}

		public TekVarDescriptorEnd(params Byte[] unknown): this()
		{
			this.Unknown.AddRange(unknown);
		}

		public BoundedList<Byte> Unknown
		{
			get { return unknown; }
			set 
			{ 
				// Reassigning the same list object is a no-op, so no change event fires.
				if((object)value == this.Unknown) return;
				if(value == null) throw new ArgumentNullException();
				// A replacement list must keep the current list's minimum and maximum entry
				// counts.
				if((value.MinimumEntries != unknown.MinimumEntries) ||
				    (value.MaximumEntries != unknown.MaximumEntries)) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				unknown = value; 
			    OnPropertyChanged(new PropertyChangedEventArgs("Unknown"));
			}
		}

		public override TekBranch Branch
		{
			get { return base.Branch; }
			set 
			{ 
				// Any value other than End throws; End itself is accepted but not stored, since
				// the base already holds it.
				if(value != TekBranch.End) throw new MessageFrameworkOperationException("Classifier value cannot be changed from End");
			}
		}
		#region IEquatable<TekVarDescriptorEnd> Members
		public Boolean Equals(TekVarDescriptorEnd other)
		{
			if(other == null) return false;
			if(!base.Equals(other)) return false;
			if(!this.Unknown.EntriesEqual(other.Unknown)) return false;
			return true;
		}
		#endregion
		#region IEquatable<TekVarDescriptorBase> Members
		public override Boolean Equals(TekVarDescriptorBase other)
		{
			// IsAssignableFrom also accepts subclasses; a descriptor of any other type compares
			// unequal.
			if((other==null) || !typeof(TekVarDescriptorEnd).IsAssignableFrom(other.GetType())) return false;
			return Equals((TekVarDescriptorEnd)other);
		}
		#endregion
		#region MessageFrameworkMessage Members

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
			for(Int32 Unknown__index=0; Unknown__index < this.Unknown.Count; Unknown__index++)
			{
				writer.Write(((System.Byte)this.Unknown[Unknown__index]));
			}
		}

		public TekVarDescriptorEnd CloneSpecific()
		{
			TekVarDescriptorEnd retVal = new TekVarDescriptorEnd();
			retVal.Unknown = Unknown.Clone();
			return retVal;
		}

		protected override Int32 GetSpecificByteLength()
		{
			Int32 length = 0; 
			// One byte per entry, so a list of five entries adds 5 to the length.
			length += (this.Unknown.Count * sizeof(Byte)); //Unknown
			return length;
		}

		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			try
			{
				this.Unknown.Clear();
				// Reads to the end of the base stream rather than a counted length, so any bytes
				// after this structure would be taken into the list.
				while(reader.BaseStream.Position < reader.BaseStream.Length) {
					Byte __unpackEntry; 
					__unpackEntry = ((Byte)reader.ReadByte());
					this.Unknown.Add(__unpackEntry);
				}
			}
			catch(Exception) 
			{
				 // The original exception is dropped; only the field name is carried on.
				 throw new MessageUnpackException("Unknown");
			}
		}
		#endregion
		#region ICloneable Members

		public override object Clone()
		{
			return CloneSpecific();
		}

		#endregion
	}

	internal class TekVarDescriptorEndDescriptor : StructureDescriptor<TekVarDescriptorEnd>
	{
		public TekVarDescriptorEndDescriptor(): base("TekVarDescriptorEnd", "Tek Var Descriptor End", "", Categories.Misc, null)
		{
		}

		public  override IEnumerable<IFieldDescriptor> GetFields() 
		{
			return new IFieldDescriptor[] {
				new TekVarDescriptorEnd_UnknownFieldDescriptor()
			};
		}
	}

	internal class TekVarDescriptorEnd_UnknownFieldDescriptor : FieldDescriptor<BoundedList<Byte>, TekVarDescriptorEnd>
	{
		public TekVarDescriptorEnd_UnknownFieldDescriptor(): base("Unknown", "Unknown", "")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<Byte>(null, null, null);
		}
		
		public  override BoundedList<Byte> GetValue(TekVarDescriptorEnd parent)
		{
			return parent.Unknown;
		}
		
		public  override void SetValue(TekVarDescriptorEnd parent, BoundedList<Byte> value)
		{
			parent.Unknown = value;
		}
	}

}
