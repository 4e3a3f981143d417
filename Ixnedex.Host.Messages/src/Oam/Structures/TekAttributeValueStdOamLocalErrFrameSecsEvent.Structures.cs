/*
 * Models one attribute value holding an unsigned 64-bit count. The count is serialized only while
 * the inherited widthCache is below 128. Pack emits the base fields followed by the 8-byte count,
 * and GetSpecificByteLength returns 8 or 0 accordingly. UnpackClassifiedFields reads the count
 * back when present and stores whatever input remains. The classifier is assigned in the
 * constructor and the Leaf override refuses any other value. The Design namespace holds a
 * structure descriptor and a field descriptor that expose Value to the message framework.
 */
#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Oam.Structures
{
	using System;
	using System.IO;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Runtime.CompilerServices;
	using System.ComponentModel;
	using Utilities;
	using Ixnedex.Host.MessageFramework;

	public class TekAttributeValueStdOamLocalErrFrameSecsEvent : TekAttributeValueBase, IEquatable<TekAttributeValueStdOamLocalErrFrameSecsEvent>
	{
		#region Fields/Constructors

		private UInt64 value;

		public TekAttributeValueStdOamLocalErrFrameSecsEvent() : base()
		{
			this.value = 0;
			// Written on base.Leaf because the overriding setter never stores a value; it only
			// checks it.
			base.Leaf = TekLeafAttribute.StdOamLocalErrFrameSecsEvent;
		}

		public TekAttributeValueStdOamLocalErrFrameSecsEvent(UInt64
			value) : this()
		{
			this.Value = value;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Exists if Var Width &lt; 128.
		/// </summary>
		public UInt64 Value
		{
			get
			{
				return this.value;
			}

			set
			{
				// Setting an equal value is a no-op with no PropertyChanged event.
				if (value != this.Value)
				{
					this.value = value;

					this.OnPropertyChanged(new PropertyChangedEventArgs("Value"));
				}
			}
		}

		#region HasValue bool field

		public bool HasValue
		{
			get
			{
				// The count counts as absent for any widthCache of 128 upward, so all three
				// serialization paths omit it.
				if (this.widthCache >= 128)
					return false;

				return true;
			}
		}

		#endregion

		public override TekLeafAttribute Leaf
		{
			get
			{
				return base.Leaf;
			}

			set
			{
				// Reassigning the same classifier is allowed and ignored; anything else throws
				// MessageFrameworkOperationException.
				if (value != TekLeafAttribute.StdOamLocalErrFrameSecsEvent)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from " +
				"StdOamLocalErrFrameSecsEvent");
			}
		}

		#endregion

		#region Methods

		public bool Equals(TekAttributeValueStdOamLocalErrFrameSecsEvent other)
		{
			if (other == null) return false;

			// Base fields, count and presence flag must all agree for a match.
			if (base.Equals(other))
				if (this.Value.Equals(other.Value))
					if (this.HasValue == other.HasValue)
						return true;

			return false;
		}

		public override bool Equals(TekAttributeValueBase other)
		{
			// Non-null instances of this type or a subtype reach the typed Equals; anything else
			// is unequal.
			return other !=
				null && typeof(TekAttributeValueStdOamLocalErrFrameSecsEvent).IsAssignableFrom(other.GetType()) && this.Equals((TekAttributeValueStdOamLocalErrFrameSecsEvent)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			if (this.HasValue) writer.Write(this.Value);
		}

		public TekAttributeValueStdOamLocalErrFrameSecsEvent CloneSpecific()
		{
			var cloneValue = new TekAttributeValueStdOamLocalErrFrameSecsEvent();

			cloneValue.Value = this.Value;


			return cloneValue;
		}

		protected override int GetSpecificByteLength()
		{
			var length = 0;

			// Eight bytes when present, matching the UInt64 written by Pack.
			if (this.HasValue) length += 8; //Value

			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			#region Value

			try
			{
				if (this.HasValue)
					this.Value = reader.ReadUInt64();
			}
			catch (Exception)
			{
				// Any failure while reading the count, such as a short stream, is rethrown as a
				// MessageUnpackException for Value, and the original exception is dropped.
				throw new MessageUnpackException("Value");
			}

			#endregion

			// Leftover bytes after the count are preserved in unparsedBytes.
			this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length -
				reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return this.CloneSpecific();
		}

		#endregion
	}

	namespace Design
	{
		using System;
		using System.Collections.Generic;
		using MessageFramework;

		internal class TekAttributeValueStdOamLocalErrFrameSecsEventDescriptor :
			StructureDescriptor<TekAttributeValueStdOamLocalErrFrameSecsEvent>
		{
			public TekAttributeValueStdOamLocalErrFrameSecsEventDescriptor() : base(shortName: "TekAttributeValueStdOamLocalErrFrameSecsEvent", longName: "Tek Attribute Value Std OAM Local Err Frame Secs Event", description: "", category: Categories.Misc)
			{
			}

			public override IEnumerable<IFieldDescriptor> GetFields()
			{
				return new IFieldDescriptor[]
				{
					new TekAttributeValueStdOamLocalErrFrameSecsEvent_ValueFieldDescriptor(),
				};
			}
		}
	}
	
	namespace Design
	{
		using System;
		using System.Collections.Generic;
		using MessageFramework;

		internal class TekAttributeValueStdOamLocalErrFrameSecsEvent_ValueFieldDescriptor :
			FieldDescriptor<UInt64, TekAttributeValueStdOamLocalErrFrameSecsEvent>
		{
			public TekAttributeValueStdOamLocalErrFrameSecsEvent_ValueFieldDescriptor() : base(shortName: "Value", longName: "Value")
			{ }

			public override UInt64 GetValue(TekAttributeValueStdOamLocalErrFrameSecsEvent parent)
			{
				return parent.Value;
			}

			public override void SetValue(TekAttributeValueStdOamLocalErrFrameSecsEvent parent, UInt64 value)
			{
				parent.Value = value;
			}

			public override bool GetHasValue(TekAttributeValueStdOamLocalErrFrameSecsEvent parent)
			{
				// Presence is taken from the parent's HasValue, keeping the framework's view
				// consistent with Pack.
				return parent.HasValue;
			}
		}
	}
}
