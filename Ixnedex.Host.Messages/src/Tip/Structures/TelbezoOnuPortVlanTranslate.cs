using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Translate packet VLAN tags to new VLAN tags; the translation 
	/// condition is based on matching specified bits within specific 
	/// bytes of the packet VLAN tag
	/// </summary>
	public class TelbezoOnuPortVlanTranslate : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanTranslate>
	{
		/// <summary>
		/// Initializes all fields to reasonable default values.
		/// </summary>
		public TelbezoOnuPortVlanTranslate()
		{
			// The Mode is set directly on the base, because this class's Mode setter never stores
			// a value and only rejects anything other than Translate.
			defaultEtherType = 0;
			defaultTag = new VlanTag();
			// The translation list is created with no bounds given, and the Translations setter
			// later requires any replacement list to have the same bounds.
			this.translations = new BoundedList<TelbezoOnuPortVlanTranslation>();
			base.Mode = TelbezoOnuPortVlanMode.Translate;
		}

		/// <summary>
		/// Initializes a new instance of TelbezoOnuPortVlanTranslate using the 
		/// specified values.
		/// </summary>
		/// <param name="defaultEtherType">initial value of DefaultEtherType</param>
		/// <param name="defaultTag">initial value of DefaultTag</param>
		/// <param name="translations">initial value of Translations</param>
		public TelbezoOnuPortVlanTranslate(ushort defaultEtherType, VlanTag defaultTag, IEnumerable<TelbezoOnuPortVlanTranslation> translations)
			: this()
		{
			DefaultEtherType = defaultEtherType;
			DefaultTag = defaultTag;
			// The translations are appended after this() has created an empty list, so the list
			// the caller passes is never kept by reference.
			this.Translations.AddRange(translations);
		}

		/// <summary>
		/// Initializes a new instance of TelbezoOnuPortVlanTranslate using the 
		/// specified values.
		/// </summary>
		/// <param name="defaultEtherType">initial value of DefaultEtherType</param>
		/// <param name="defaultTag">initial value of DefaultTag</param>
		/// <param name="translations">initial value of Translations</param>
		public TelbezoOnuPortVlanTranslate(ushort defaultEtherType, VlanTag defaultTag, params TelbezoOnuPortVlanTranslation[] translations)
			: this()
		{
			DefaultEtherType = defaultEtherType;
			DefaultTag = defaultTag;
			this.Translations.AddRange(translations);
		}

		#region Fields

		ushort defaultEtherType;
		/// <summary>
		/// Default VLAN EtherType
		/// </summary>
		public ushort DefaultEtherType
		{
			get
			{
				return defaultEtherType;
			}
			set
			{
				if (value == defaultEtherType)
					return;

				defaultEtherType = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DefaultEtherType"));
			}
		}

		VlanTag defaultTag;
		/// <summary>
		/// Default VLAN tag
		/// </summary>
		public VlanTag DefaultTag
		{
			get
			{
				return defaultTag;
			}
			set
			{
				// The equality check runs before the null check, so assigning null when the tag is
				// already null returns quietly instead of throwing.
				if (value == defaultTag)
					return;
				if (value == null)
					throw new ArgumentNullException();

				defaultTag = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DefaultTag"));
			}
		}

		BoundedList<TelbezoOnuPortVlanTranslation> translations;
		/// <summary>
		/// VLAN translations
		/// </summary>
		public BoundedList<TelbezoOnuPortVlanTranslation> Translations
		{
			get
			{
				return translations;
			}
			set
			{
				if ((object)value == Translations)
					return;
				if ((object)value == null)
					throw new ArgumentNullException();
				// A replacement list must have the same MinimumEntries and MaximumEntries as the
				// current one, so the limits on entry count stay fixed for the life of the object.
				if (value.MinimumEntries != translations.MinimumEntries || value.MaximumEntries != translations.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

				translations = value;

				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Translations"));
			}
		}
		
		/// <summary>
		/// Translation mode for Port VLAN configuration
		/// </summary>
		public override TelbezoOnuPortVlanMode Mode
		{
			get
            {
                return base.Mode;
            }
			set
            {
                // The setter only checks the value and never writes it, because the mode is fixed
                // by the subclass; any other mode throws.
                if (value != TelbezoOnuPortVlanMode.Translate)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Translate");
            }
		}

		#endregion

		#region Object

		/// <summary>
		/// Determines whether the specified TelbezoOnuPortVlanTranslate is equal to the current TelbezoOnuPortVlanTranslate.
		/// </summary>
		/// <param name="other">The TelbezoOnuPortVlanTranslate to compare with the current TelbezoOnuPortVlanTranslate.</param>
		/// <returns>True if the specified TelbezoOnuPortVlanTranslate is equal to the current TelbezoOnuPortVlanTranslate; otherwise, false.</returns>
		public bool Equals(TelbezoOnuPortVlanTranslate other)
		{
			if ((object)other == null)
				return false;
			// All of base state, ether type, tag and list entries must match. The list is compared
			// entry by entry, not by reference.
			if (base.Equals(other))
			{
				if (DefaultEtherType.Equals(other.DefaultEtherType))
				{
					if (DefaultTag.Equals(other.DefaultTag))
					{
						return Translations.EntriesEqual(other.Translations);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Determines whether the specified TelbezoOnuPortVlanTlv is equal to the current TelbezoOnuPortVlanTlv.
		/// </summary>
		/// <param name="other">The TelbezoOnuPortVlanTlv to compare with the current TelbezoOnuPortVlanTlv.</param>
		/// <returns>True if the specified TelbezoOnuPortVlanTlv is equal to the current TelbezoOnuPortVlanTlv; otherwise, false.</returns>
		public override bool Equals(TelbezoOnuPortVlanTlv other)
		{
			// This override lets a comparison through the base type reach the typed Equals, and a
			// base instance of another kind is never equal.
			return !ReferenceEquals(other, null) && typeof(TelbezoOnuPortVlanTranslate).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuPortVlanTranslate)other);
		}

		#endregion

		#region Packing

		/// <summary>
		/// Packs this instance of the message into binary data.
		/// </summary>
		/// <param name="writer">A BinaryWriter to send the resulting data to.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// Wire order is ether type (2 bytes), then the default tag, then each translation in
			// turn; it must match UnpackClassifiedFields.
			writer.Write(this.DefaultEtherType);
			this.DefaultTag.Pack(writer);
			// No count is written before the translations; the reader finds how many there are
			// from the remaining stream length.
			for (int loop = 0; loop < Translations.Count; loop++)
				Translations[loop].Pack(writer);
		}
		#endregion

		#region Copy Constructor

		/// <summary>
		/// Returns a new TelbezoOnuPortVlanTranslate object which contains an identical copy of
		/// the data in this instance.
		/// </summary>
		/// <returns>an identical copy of this object</returns>
		public TelbezoOnuPortVlanTranslate CloneSpecific()
		{
			TelbezoOnuPortVlanTranslate result = new TelbezoOnuPortVlanTranslate();
			result.DefaultEtherType = DefaultEtherType;
			result.DefaultTag = DefaultTag.Clone();
			// The cloned list replaces the new object's list through the setter, so it must carry
			// the same bounds as the default list.
			result.Translations = Translations.Clone();
			return result;
		}

		#endregion

		#region Length

		/// <summary>
		/// Calculates the number of bytes that this instance would occupy if it were
		/// packed into binary data.
		/// </summary>
		/// <returns>the number of bytes that this message will pack to</returns>
		protected override int GetSpecificByteLength() 
		{
			int result = 0;
			// Two bytes for DefaultEtherType and two for DefaultTag; each translation adds 8
			// bytes. For example, 3 translations give 2 + 2 + 24 = 28 bytes.
			result += 2;
			result += 2;
			result += 8 * Translations.Count;
			return result;
		}

		#endregion

		//------------------------------------------------
		#region Instance Handling

		/// <summary>
		/// Reads the variable-length portion of the message.
		/// </summary>
		/// <param name="reader">BinaryReader containing the original unpacked message</param>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				DefaultEtherType = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DefaultEtherType");
			}
			try
			{
				DefaultTag.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DefaultTag");
			}

			try
            {
                // Existing entries are cleared so that unpacking replaces the list rather than
                // appending to it.
                Translations.Clear();
                // Translations are read until the end of the stream, so this field must be the
                // last one in the buffer. A partial trailing entry fails and is reported under
                // "Translations".
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    TelbezoOnuPortVlanTranslation newElement = new TelbezoOnuPortVlanTranslation();
                    newElement.Unpack(reader);
                    Translations.Add(newElement);
                }
            }
			catch (MessageUnpackException inner)
			{
				throw new MessageUnpackException("Translations", inner.FailurePath);
			}
		}

		/// <summary>
		/// Creates a copy of this TelbezoOnuPortVlanTranslate instance.
		/// </summary>
		/// <returns>Cloned TelbezoOnuPortVlanTranslate object</returns>
		public override object Clone()
		{
			return this.CloneSpecific();
		}

		#endregion
		//------------------------------------------------
	}
}
