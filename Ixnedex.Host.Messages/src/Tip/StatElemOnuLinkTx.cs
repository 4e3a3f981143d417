using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures {
	/// <summary>
	/// One statistic in the OnuLinkTx group, packed as the base fields followed by a single element
	/// byte.
	/// </summary>
	public class StatElemOnuLinkTx : StatElemBase, IEquatable<StatElemOnuLinkTx> {
		//Statistic element
		private StatOnuLinkTx element;

		//Default constructor
		public StatElemOnuLinkTx() {
			this.element = StatOnuLinkTx.None;
			// The group is fixed in the constructor; the Group setter below rejects any other
			// value afterwards.
			base.Group = StatGroup.OnuLinkTx;
		}
		//Convenience constructor that initializes all fields with provided values
		public StatElemOnuLinkTx(StatOnuLinkTx element) : this() {
			this.Element = element;
		}


		//Statistic element
		public StatOnuLinkTx Element {
			get { return this.element; }
			set {
				if (value == this.Element) { return; }
				this.element = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Element"));
			}
		}

		public override StatGroup Group {
			get {
				return base.Group;
			}
			// Setting the same group is silently accepted, so generic code that writes the
			// classifier back still works.
			set {
				//Enum value can't be changed
				if (value != StatGroup.OnuLinkTx) { throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuLinkTx"); }
			}
		}

		#region IEquatable<StatElemOnuLinkTx> members
		/// <summary>Tests for equality of each property and base</summary>
		public bool Equals(StatElemOnuLinkTx other) {
			if (other == null) { return false; }
			if (!base.Equals(other)) { return false; }
			if (!this.Element.Equals(other.Element)) { return false; }
			return true;
		}
		#endregion

		/// <summary>Tests for equality based on the fields of each property in the descendants</summary>
		public override bool Equals(StatElemBase other) {
			if (other == null) { return false; }
			// A different StatElemBase subtype is never equal, even if its id byte matches.
			if (!typeof(StatElemOnuLinkTx).IsAssignableFrom(other.GetType())) { return false; }
			return Equals((StatElemOnuLinkTx)other);
		}

		/// <summary>Packs in binary form</summary>
		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
			// The enum is written as one byte, so GetSpecificByteLength must stay at 1.
			writer.Write((byte)this.Element);
		}


		public StatElemOnuLinkTx CloneSpecific() {
			StatElemOnuLinkTx clone = new StatElemOnuLinkTx();
			clone.Element = this.Element;
			return clone;
		}

		protected override int GetSpecificByteLength() {
			int length = 0;
			length += 1; //byte

			return length;
		}
		/// <summary>
		/// Any read failure, including end of stream, is reported as a MessageUnpackException
		/// naming the field.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader) {
			try { this.Element = (StatOnuLinkTx)reader.ReadByte(); } catch (Exception) { throw new MessageUnpackException(@"Element"); }
		}

		public override object Clone() {
			return this.CloneSpecific();
		}

		public override byte GetIdAsByte() {
			return (byte)this.Element;
		}

		/// <summary>
		/// The byte is cast without checking, so ids outside the enum are stored as they are.
		/// </summary>
		public override void SetStatId(byte id) {
			this.Element = (StatOnuLinkTx)id;
		}
	}
}
