/*
 * Identifies one statistic in the EponMacTx group, holding it as a StatEponMacTx value while Group
 * stays EponMacTx. Pack writes the base fields and then one byte for Element, and
 * GetSpecificByteLength reports that one byte. UnpackClassifiedFields reads the byte back, and
 * GetIdAsByte and SetStatId convert Element to and from the same byte.
 */
using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Uniquely identifies a statistic in the group 'EponMacTx'
	/// </summary>
	public class StatElemEponMacTx: StatElemBase, IEquatable<StatElemEponMacTx>
	{
		private StatEponMacTx element;

		public StatElemEponMacTx()
		{
			this.element		= StatEponMacTx.None;
			// Assigned through base so that the overriding Group setter, which only validates, is
			// bypassed.
			base.Group		= StatGroup.EponMacTx;
		}

        public StatElemEponMacTx(StatEponMacTx element) : this()
		{
            Element = element;
		}

		/// <summary>Statistic element</summary>
		public StatEponMacTx Element
		{
			get { return element; }
			set
			{
				// An unchanged value raises no PropertyChanged, so the parameterless constructor
				// and a clone of a None element never notify.
				if (value == this.Element) return;

				element = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("Element"));
			}
		}

		/// <summary>The group to which this statistic belongs</summary>
        public override StatGroup Group		
        {
            get { return base.Group; }
            // Any other value throws. The same value is accepted and ignored, because Group was
            // already set in the constructor.
            set { if (value != StatGroup.EponMacTx) throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from EponMacTx"); }
        }

		public bool Equals(StatElemEponMacTx other)
		{
			if (other == null) return false;

			return (base.Equals(other) && this.Element.Equals(other.Element));
		}

		public override bool Equals(StatElemBase other)
		{
			// Accepts an object whose runtime type is StatElemEponMacTx or derives from it, then
			// compares base fields and Element.
			return (other != null) && typeof(StatElemEponMacTx).IsAssignableFrom(other.GetType()) && Equals((StatElemEponMacTx)other);
		}

		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			writer.Write((byte)(this.Element));
		}

		public StatElemEponMacTx CloneSpecific()
		{
			var result = new StatElemEponMacTx();

			result.Element = this.Element;

			return result;
		}

		protected override int GetSpecificByteLength()
		{
			int result = 0;

			result += 1;

			return result;
		}

		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// Reads exactly one byte and leaves any later bytes in the stream. A failure such as
			// end of stream surfaces as MessageUnpackException naming Element.
			try { this.Element = (StatEponMacTx)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("Element"); }
		}

		public override object Clone()
		{
			return this.CloneSpecific();
		}

		public override byte GetIdAsByte()
		{
			return (byte)(this.Element);
		}

		public override void SetStatId(byte id)
		{
			// The cast makes no check against the named members, so any byte is stored as given.
			this.Element = (StatEponMacTx)id;
		}

	}

}
