/*
 * Models one attribute value holding a single enabled byte, which exists only while the inherited
 * widthCache is below 128. Pack writes the base fields and then that byte, and
 * GetSpecificByteLength reports 1 or 0 to match. UnpackClassifiedFields reads the byte back and
 * stores any remaining input as unparsed bytes. The Leaf classifier is set once in the constructor
 * and cannot be changed to another value. Two Design classes expose the structure and its Enabled
 * field to the message framework.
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

	public class TekAttributeValueStdMacEnableStatus : TekAttributeValueBase, IEquatable<TekAttributeValueStdMacEnableStatus>
	{
		#region Fields/Constructors

		private byte enabled;

		public TekAttributeValueStdMacEnableStatus() : base()
		{
			this.enabled = 0;
			// The constructor sets base.Leaf directly because the override below stores nothing;
			// it only throws when asked for a different classifier.
			base.Leaf = TekLeafAttribute.StdMacEnableStatus;
		}

		public TekAttributeValueStdMacEnableStatus(byte
			enabled) : this()
		{
			this.Enabled = enabled;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Exists if Var Width &lt; 128.
		/// </summary>
		public byte Enabled
		{
			get
			{
				return this.enabled;
			}

			set
			{
				// Only a changed byte raises PropertyChanged; writing the current value again is
				// silent.
				if (value != this.Enabled)
				{
					this.enabled = value;

					this.OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
				}
			}
		}

		#region HasEnabled bool field

		public bool HasEnabled
		{
			get
			{
				// With widthCache at 128 or above the byte is treated as absent, and
				// serialization, length and parsing all leave it out.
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
				// Assigning the same classifier is accepted and does nothing; any other value
				// throws.
				if (value != TekLeafAttribute.StdMacEnableStatus)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from " +
				"StdMacEnableStatus");
			}
		}

		#endregion

		#region Methods

		public bool Equals(TekAttributeValueStdMacEnableStatus other)
		{
			if (other == null) return false;

			// Equality needs matching base fields, the same Enabled byte and the same presence
			// flag.
			if (base.Equals(other))
				if (this.Enabled.Equals(other.Enabled))
					if (this.HasEnabled == other.HasEnabled)
						return true;

			return false;
		}

		public override bool Equals(TekAttributeValueBase other)
		{
			// Null, or any instance that is not assignable to this type, compares unequal before
			// the typed Equals runs.
			return other !=
				null && typeof(TekAttributeValueStdMacEnableStatus).IsAssignableFrom(other.GetType()) && this.Equals((TekAttributeValueStdMacEnableStatus)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			if (this.HasEnabled) writer.Write(this.Enabled);
		}

		public TekAttributeValueStdMacEnableStatus CloneSpecific()
		{
			var cloneValue = new TekAttributeValueStdMacEnableStatus();

			cloneValue.Enabled = this.Enabled;


			return cloneValue;
		}

		protected override int GetSpecificByteLength()
		{
			var length = 0;

			// One byte when present, matching the single byte Pack writes.
			if (this.HasEnabled) length += 1; //Enabled

			return length;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			#region Enabled

			try
			{
				if (this.HasEnabled)
					this.Enabled = reader.ReadByte();
			}
			catch (Exception)
			{
				// A missing byte, or any other read error, surfaces as a MessageUnpackException
				// naming Enabled.
				throw new MessageUnpackException("Enabled");
			}

			#endregion

			// Trailing bytes beyond the known field are captured rather than discarded.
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

		internal class TekAttributeValueStdMacEnableStatusDescriptor : StructureDescriptor<TekAttributeValueStdMacEnableStatus>
		{
			public TekAttributeValueStdMacEnableStatusDescriptor() : base(shortName: "TekAttributeValueStdMacEnableStatus", longName: "Tek Attribute Value Std MAC Enable Status", description: "", category: Categories.Misc)
			{
			}

			public override IEnumerable<IFieldDescriptor> GetFields()
			{
				return new IFieldDescriptor[]
				{
					new TekAttributeValueStdMacEnableStatus_EnabledFieldDescriptor(),
				};
			}
		}
	}
	
	namespace Design
	{
		using System;
		using System.Collections.Generic;
		using MessageFramework;

		internal class TekAttributeValueStdMacEnableStatus_EnabledFieldDescriptor :
			FieldDescriptor<byte, TekAttributeValueStdMacEnableStatus>
		{
			public TekAttributeValueStdMacEnableStatus_EnabledFieldDescriptor() : base(shortName: "Enabled", longName: "Enabled")
			{ }

			public override byte GetValue(TekAttributeValueStdMacEnableStatus parent)
			{
				return parent.Enabled;
			}

			public override void SetValue(TekAttributeValueStdMacEnableStatus parent, byte value)
			{
				parent.Enabled = value;
			}

			/// <summary>
			/// Presence comes from the parent's HasEnabled, so the framework sees the same
			/// widthCache rule as Pack.
			/// </summary>
			public override bool GetHasValue(TekAttributeValueStdMacEnableStatus parent)
			{
				return parent.HasEnabled;
			}
		}
	}
}
