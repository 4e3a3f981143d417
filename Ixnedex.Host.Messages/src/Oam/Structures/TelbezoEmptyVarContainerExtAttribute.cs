/*
 * Models a fixed three-byte body: a 16-bit leaf code followed by an error byte, inside a container
 * whose branch is locked to ExtAttribute. Descriptors register the two fields with the message
 * framework. Pack writes the base part and then both fields, and UnpackClassifiedFields reads them
 * back in the same order, so these two methods and GetSpecificByteLength must change together.
 * Setters raise PropertyChanged only when a value actually changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class TelbezoEmptyVarContainerExtAttribute : TelbezoEmptyVarContainerBase, IEquatable<TelbezoEmptyVarContainerExtAttribute>
	{
		private TelbezoLeafExtAttribute leaf;

		private OamErrorCode error;

		public TelbezoEmptyVarContainerExtAttribute()
		{
			// Defaults go straight into the fields. The branch is set through base.Branch because
			// the overriding Branch setter below never stores anything.
			leaf = TelbezoLeafExtAttribute.End;
			error = OamErrorCode.NoError;
			base.Branch = TelbezoBranch.ExtAttribute;
		}

		public TelbezoEmptyVarContainerExtAttribute(TelbezoLeafExtAttribute leaf, OamErrorCode error)
			: this()
		{
			// this() runs first, so the branch is already fixed before the given values go through
			// the change-notifying setters.
			this.Leaf = leaf;
			this.Error = error;
		}

		public TelbezoLeafExtAttribute Leaf
		{
			get
			{
				return leaf;
			}
			set
			{
				if (value == Leaf)
				{
					return;
				}
				leaf = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Leaf"));
			}
		}

		public OamErrorCode Error
		{
			get
			{
				return error;
			}
			set
			{
				if (value == Error)
				{
					return;
				}
				error = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Error"));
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
				// The setter only validates. Assigning ExtAttribute is accepted and has no effect,
				// and any other branch throws, so the branch set in the constructor can never
				// change.
				if (value != TelbezoBranch.ExtAttribute)
				{
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from ExtAttribute");
				}
			}
		}

		public bool Equals(TelbezoEmptyVarContainerExtAttribute other)
		{
			if ((object)other == null)
			{
				return false;
			}
			// Equality covers the base state plus both fields. A null argument is unequal rather
			// than an error.
			return base.Equals(other)
				&& Leaf.Equals(other.Leaf)
				&& Error.Equals(other.Error);
		}

		public override bool Equals(TelbezoEmptyVarContainerBase other)
		{
			// Accepts an instance of this type or of any subclass, then defers to the typed
			// Equals. Null or any other container type compares unequal.
			return !ReferenceEquals(other, null)
				&& typeof(TelbezoEmptyVarContainerExtAttribute).IsAssignableFrom(other.GetType())
				&& Equals((TelbezoEmptyVarContainerExtAttribute)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
			// BinaryWriter writes the leaf as two little-endian bytes and the error as one byte.
			// The unchecked casts truncate rather than throw if an enum value does not fit.
			writer.Write(unchecked((UInt16)Leaf));
			writer.Write(unchecked((byte)Error));
		}

		public TelbezoEmptyVarContainerExtAttribute CloneSpecific()
		{
			TelbezoEmptyVarContainerExtAttribute clone = new TelbezoEmptyVarContainerExtAttribute();
			clone.Leaf = Leaf;
			clone.Error = Error;
			return clone;
		}

		protected override int GetSpecificByteLength()
		{
			// Two bytes for Leaf plus one for Error, matching what Pack writes after the base
			// part, so this body is always 3 bytes.
			int length = 0;
			length = length + 2;
			length = length + 1;
			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// Each read has its own try, so a short stream surfaces as a MessageUnpackException
			// naming the field that failed. For example, a stream with only two bytes left fails
			// on "Error". Values go through the properties, so subscribers see PropertyChanged
			// while unpacking.
			try
			{
				Leaf = unchecked((TelbezoLeafExtAttribute)reader.ReadUInt16());
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Leaf");
			}
			try
			{
				Error = unchecked((OamErrorCode)reader.ReadByte());
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Error");
			}
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}

	internal class TelbezoEmptyVarContainerExtAttributeDescriptor : StructureDescriptor<TelbezoEmptyVarContainerExtAttribute>
	{
		/// <summary>
		/// No length-field info is passed (null), unlike the width-prefixed value structures. This
		/// body has a fixed size.
		/// </summary>
		public TelbezoEmptyVarContainerExtAttributeDescriptor()
			: base("TelbezoEmptyVarContainerExtAttribute", "TELBEZO Empty Var Container Ext Attribute", "Wrapper around the TELBEZO Ext Set Req structure, to allow classified structures to point to it.", Categories.Misc, null)
		{
		}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Array order is the order in which the fields are enumerated, and it matches the
			// packed order: Leaf, then Error.
			IFieldDescriptor[] fieldDescriptors = new IFieldDescriptor[2];
			fieldDescriptors[0] = new TelbezoEmptyVarContainerExtAttribute_LeafFieldDescriptor();
			fieldDescriptors[1] = new TelbezoEmptyVarContainerExtAttribute_ErrorFieldDescriptor();
			return fieldDescriptors;
		}
	}

	internal class TelbezoEmptyVarContainerExtAttribute_LeafFieldDescriptor : FieldDescriptor<TelbezoLeafExtAttribute, TelbezoEmptyVarContainerExtAttribute>
	{
		public TelbezoEmptyVarContainerExtAttribute_LeafFieldDescriptor()
			: base("Leaf", "Leaf", "")
		{
		}

		public override TelbezoLeafExtAttribute GetValue(TelbezoEmptyVarContainerExtAttribute parent)
		{
			return parent.Leaf;
		}

		public override void SetValue(TelbezoEmptyVarContainerExtAttribute parent, TelbezoLeafExtAttribute value)
		{
			parent.Leaf = value;
		}
	}

	internal class TelbezoEmptyVarContainerExtAttribute_ErrorFieldDescriptor : FieldDescriptor<OamErrorCode, TelbezoEmptyVarContainerExtAttribute>
	{
		public TelbezoEmptyVarContainerExtAttribute_ErrorFieldDescriptor()
			: base("Error", "Error", "")
		{
		}

		public override OamErrorCode GetValue(TelbezoEmptyVarContainerExtAttribute parent)
		{
			return parent.Error;
		}

		public override void SetValue(TelbezoEmptyVarContainerExtAttribute parent, OamErrorCode value)
		{
			parent.Error = value;
		}
	}
}
