using System;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	using MessageFramework;

	/// <summary>Elements of a 'NniRx' statistic group</summary>
	public class StatElemNniRx : StatElemBase, IEquatable<StatElemNniRx>
	{
		/// <summary>
		/// The element is sent as a single byte. The initial value is None (0).
		/// </summary>
		private StatNniRx element;

		/// <summary>Basic constructor.</summary>
		public StatElemNniRx()
		{
			element = StatNniRx.None;
			// The Group setter accepts only NniRx and stores it in the base.
			Group = StatGroup.NniRx;
		}

		/// <summary>Constructs <see cref="StatElemNniRx"/> with initial values</summary>
		public StatElemNniRx(StatNniRx element) : this()
		{
			Element = element;
		}

		/// <summary>Gets or sets the statistic element</summary>
		public StatNniRx Element
		{
			get { return element; }
			set
			{
				// No event fires when the value is unchanged.
				if (value == Element) return;
				
				element = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Element"));
			}
		}

		/// <summary>Type marker</summary>
		public override StatGroup Group
		{
			get { return base.Group; }
			set
			{
				// Any group other than NniRx throws, so this class always describes the NniRx
				// group.
				if (value != StatGroup.NniRx) throw new MessageFrameworkOperationException("Classifier value cannot be changed from NniRx");
				base.Group = value;
			}
		}

		/// <summary>Indicates whether this instance is equal to another instance.</summary>
		/// <param name="other">An instance to compare with this instance.</param>
		/// <returns>true if this instance represents the same value as another instance; otherwise, false.</returns>
		public bool Equals(StatElemNniRx other)
		{
			if (ReferenceEquals(other, null)) return false;
			if (!base.Equals(other)) return false;
			if (!Element.Equals(other.Element)) return false;
			
			return true;
		}

		/// <summary>Indicates whether this instance is equal to a specific other instance of a derived type.</summary>
		/// <param name="other">An instance to compare with this instance.</param>
		/// <returns>true if this instance represents the same value as another instance; otherwise, false.</returns>
		public override bool Equals(StatElemBase other)
		{
			// The type test keeps elements from other statistic groups from comparing equal.
			return !ReferenceEquals(other, null) && typeof(StatElemNniRx).IsAssignableFrom(other.GetType()) && Equals((StatElemNniRx) other);
		}

		/// <summary>Writes the data structure using a BinaryWriter.</summary>
		/// <param name="writer">The BinaryWriter to write data to.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// The enum is cast to a byte for the wire, so only values from 0 to 255 are carried.
			writer.Write((byte)Element);
		}

		/// <summary>Clones this instance along with its specific type information.</summary>
		/// <returns>A clone of this instance with its specific type information.</returns>
		public StatElemNniRx CloneSpecific()
		{
			StatElemNniRx result = new StatElemNniRx();

			result.Element = Element;

			return result;
		}

		/// <summary>Gets the byte length of the classified-specific fields.</summary>
		/// <returns>The byte length of the classified-specific fields.</returns>
		protected override int GetSpecificByteLength()
		{
			int length = 0;

			// One byte, which matches the single byte written by Pack.
			length++;

			return length;
		}

		/// <summary>Reads data into classified-specific fields using a BinaryReader.</summary>
		/// <param name="reader">The BinaryReader to read data from.</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				// Any byte is accepted and cast, so values with no defined StatNniRx member are
				// still stored. Read failures are reported as Element.
				Element = (StatNniRx)reader.ReadByte();
			}
			catch (Exception) { throw new MessageUnpackException("Element"); }
		}

		/// <summary>Creates a copy of this instance.</summary>
		/// <returns>A copy of this instance.</returns>
		public override object Clone()
		{
			return CloneSpecific();
		}

		/// <summary>Gets the ID value of this statistics element as a byte.</summary>
		/// <returns>The ID value of this statistics element as a byte.</returns>
		public override byte GetIdAsByte()
	    {
            // Gives the same byte that Pack writes for the element.
            return (byte)Element;
	    }

		/// <summary>Sets the ID value of this statistics element as a byte.</summary>
		public override void SetStatId(byte id)
	    {
			// The cast is unchecked, so an id with no defined member is still stored. Change
			// notification goes through the property.
			Element = (StatNniRx)id;
	    }
	}
}
