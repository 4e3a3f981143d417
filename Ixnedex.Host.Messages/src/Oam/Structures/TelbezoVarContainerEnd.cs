/*
 * Packs, unpacks, compares and clones the end marker of a TELBEZO variable container sequence. Its
 * Branch is fixed to End from construction. Pack writes the base fields followed by the raw
 * Unknown bytes, and UnpackClassifiedFields fills Unknown from everything left in the reader. The
 * nested descriptors expose Unknown as a single byte-list field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// End marker of a TELBEZO variable container sequence; any bytes after the marker are kept in
	/// Unknown.
	/// </summary>
	public class TelbezoVarContainerEnd : TelbezoVarContainerBase, IEquatable<TelbezoVarContainerEnd>
	{
		private BoundedList<byte> unknown;


		public TelbezoVarContainerEnd()
		{
			this.unknown = new BoundedList<byte>();
		
			// Sets the classifier through the base property, since the overriding setter below
			// accepts only End and stores nothing.
			base.Branch = TelbezoBranch.End;
		}


		public TelbezoVarContainerEnd(IEnumerable<byte> unknown)
			: this()
		{
			Unknown.AddRange(unknown);
		}


		public TelbezoVarContainerEnd(params byte[] unknown)
			: this()
		{
			Unknown.AddRange(unknown);
		}


		public BoundedList<byte> Unknown
		{
			get
			{
				return this.unknown;
			}
			set
			{
				// The same list returns early with no PropertyChanged, and null throws. A
				// replacement must have the same MinimumEntries and MaximumEntries as the current
				// list.
				if ( value == Unknown )
				{
					return;
				}


				if ( value == null )
				{
					throw new ArgumentNullException();
				}


				if ( value.MinimumEntries != this.unknown.MinimumEntries ||
				     value.MaximumEntries != this.unknown.MaximumEntries )
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}


				this.unknown = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Unknown"));
			}
		}




		public override TelbezoBranch Branch
		{
			get
			{
				return base.Branch;
			}
			set
			{
				// Assigning End is a no-op; any other branch throws, so this class's setter cannot
				// move the container off End.
				if ( value != TelbezoBranch.End )
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from End");
				}
			}
		}




		public bool Equals(TelbezoVarContainerEnd other)
		{
			if ( other == null )
			{
				return false;
			}


			return base.Equals(other) &&
				   ((Unknown == other.Unknown) || Unknown.EntriesEqual(other.Unknown));
		}




		public override bool Equals(TelbezoVarContainerBase other)
		{
			// Only a TelbezoVarContainerEnd or a subclass can compare equal; other containers and
			// null give false.
			return ( other != null ) &&
				   typeof(TelbezoVarContainerEnd).IsAssignableFrom(other.GetType()) &&
				   Equals((TelbezoVarContainerEnd)other);
		}




		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);


			for ( int i = 0; i < Unknown.Count; ++i )
			{
				writer.Write((byte)Unknown[i]);
			}
		}




		public TelbezoVarContainerEnd CloneSpecific()
		{
			TelbezoVarContainerEnd clone = new TelbezoVarContainerEnd();


			// Only Unknown is copied, because Branch is already End from the new instance's
			// constructor. The cloned list goes through the setter, so it must keep the same
			// bounds.
			clone.Unknown = Unknown.Clone();


			return clone;
		}




		protected override int GetSpecificByteLength()
		{
			int byteLength = 0;


			// The length is the stored byte count, so two entries in Unknown give a specific
			// length of 2.
			byteLength += Unknown.Count;


			return byteLength;
		}




		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				Unknown.Clear();


				// Every remaining byte in the stream lands in Unknown, including anything that
				// follows in the same stream.
				while ( reader.BaseStream.Position < reader.BaseStream.Length )
				{
					byte @byte = reader.ReadByte();


					Unknown.Add(@byte);
				}
			}
			catch ( Exception )
			{
				// Any failure while reading or adding is rethrown as a MessageUnpackException
				// naming Unknown.
				throw new MessageUnpackException("Unknown");
			}
		}




		public override object Clone()
		{
			return CloneSpecific();
		}


	}





	internal class TelbezoVarContainerEndDescriptor : StructureDescriptor<TelbezoVarContainerEnd>
	{
		public TelbezoVarContainerEndDescriptor()
			: base("TelbezoVarContainerEnd", "TELBEZO Var Container End", "", Categories.Misc, null)
		{
		}




		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { new TelbezoVarContainerEnd_UnknownFieldDescriptor() };
		}


	}





	internal class TelbezoVarContainerEnd_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoVarContainerEnd>
	{
		public TelbezoVarContainerEnd_UnknownFieldDescriptor()
			: base("Unknown", "Unknown", "")
		{
		}




		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>();
		}




		public override BoundedList<byte> GetValue(TelbezoVarContainerEnd parent)
		{
			return parent.Unknown;
		}




		public override void SetValue(TelbezoVarContainerEnd parent, BoundedList<byte> value)
		{
			parent.Unknown = value;
		}


	}

}
