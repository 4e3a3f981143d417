/*
 * Translate-mode variant of the ONU port VLAN TLV. It holds a default EtherType, a default VLAN
 * tag and a list of translations. The mode is fixed to Translate when the object is built, and any
 * attempt to set another mode throws. Pack writes the base fields, then the two-byte EtherType,
 * then the tag, then each translation, with no count. Because of this, UnpackClassifiedFields
 * reads translations until the end of the reader's stream, so that stream must end where this TLV
 * ends. Equality compares the base fields, both defaults and the translation entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures {

	public class TelbezoOnuPortVlanTranslate : TelbezoOnuPortVlanTlv, IEquatable<TelbezoOnuPortVlanTranslate> {

		private ushort defaultEtherType;
		private Utilities.VlanTag defaultTag;
		private BoundedList<TelbezoOnuPortVlanTranslation> translations;
		
		/// <summary>
		/// Mode is set on the base directly because the overridden setter below only validates and
		/// never stores the value.
		/// </summary>
		public TelbezoOnuPortVlanTranslate() : base() {
			defaultEtherType = 0;
			defaultTag = new Utilities.VlanTag();
			translations = new BoundedList<TelbezoOnuPortVlanTranslation>();
			base.Mode = TelbezoOnuPortVlanMode.Translate;
		}
		/// <summary>
		/// Assigns through the properties, so a null tag throws. The translations are appended to
		/// the list created by the parameterless constructor.
		/// </summary>
		public TelbezoOnuPortVlanTranslate(
			ushort defaultEtherType,
			Utilities.VlanTag defaultTag,
			IEnumerable<TelbezoOnuPortVlanTranslation> translations
		) : this() {
			DefaultEtherType = defaultEtherType;
			DefaultTag = defaultTag;
			Translations.AddRange(translations);
		}
		/// <summary>
		/// Same as the overload above, but it takes the translations as params arguments.
		/// </summary>
		public TelbezoOnuPortVlanTranslate(
			ushort defaultEtherType,
			Utilities.VlanTag defaultTag,
			params TelbezoOnuPortVlanTranslation[] translations
		) : this() {
			DefaultEtherType = defaultEtherType;
			DefaultTag = defaultTag;
			Translations.AddRange(translations);
		}

		/// <summary>
		/// If defaultTag is enabled, use if no match is found in Translations.
		/// </summary>
		public ushort DefaultEtherType {
			get {
				return defaultEtherType;
			}
			set {
				if (value == DefaultEtherType)
				return;

				defaultEtherType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DefaultEtherType"));
			}
		}
		/// <summary>
		/// Default VLAN tag if none of the translations matched
		/// </summary>
		public Utilities.VlanTag DefaultTag {
			get {
				return defaultTag;
			}
			set {
				if (value == DefaultTag)
				return;

				if (value == null)
					throw new ArgumentNullException();

				defaultTag = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DefaultTag"));
			}
		}
		/// <summary>
		/// Each translation applies for packets coming from
		/// the OLT to the ONU.
		/// </summary>
		public BoundedList<TelbezoOnuPortVlanTranslation> Translations {
			get {
				return translations;
			}
			set {
				if (value == Translations)
				return;

				if (value == null)
					throw new ArgumentNullException();

				// A replacement list must keep the same minimum and maximum entry counts. Without
				// this check, swapping the list could change the limits the structure enforces.
				if (value.MinimumEntries != translations.MinimumEntries
					|| value.MaximumEntries != translations.MaximumEntries) {
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				translations = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Translations"));
			}
		}

		public override TelbezoOnuPortVlanMode Mode {
			get {
				return base.Mode;
			}
			// Setting Translate is accepted and does nothing. Any other mode throws.
			set {
				if (value != TelbezoOnuPortVlanMode.Translate)
					throw new MessageFrameworkOperationException("Classifier value cannot be changed from Translate");
			}
		}

		public bool Equals(TelbezoOnuPortVlanTranslate other) {
			if (other == null) return false;

			// The base fields and defaults are compared first. The translation lists are compared
			// entry by entry only when those match.
			if (base.Equals(other) && DefaultEtherType.Equals(other.DefaultEtherType)
				&& DefaultTag.Equals(other.DefaultTag)) {
				return Translations.EntriesEqual(other.Translations);
			}
			return false;
		}
		public override bool Equals(TelbezoOnuPortVlanTlv other) {
			// Returns false for any TLV whose runtime type is not this class or a subclass of it.
			return other != null && typeof(TelbezoOnuPortVlanTranslate).IsAssignableFrom(other.GetType()) && Equals((TelbezoOnuPortVlanTranslate)other);
		}

		public override void Pack(BinaryWriter writer) {
			base.Pack(writer);
			writer.Write(DefaultEtherType);
			DefaultTag.Pack(writer);
			// No count is written before the translations; the reader relies on the stream ending
			// after the last entry.
			for(int i = 0; i < Translations.Count; i++) {
				Translations[i].Pack(writer);
			}
		}

		public TelbezoOnuPortVlanTranslate CloneSpecific() {
			var copy = new TelbezoOnuPortVlanTranslate();
			copy.DefaultEtherType = DefaultEtherType;
			copy.DefaultTag = DefaultTag.Clone();
			copy.Translations = Translations.Clone();
			return copy;
		}

		/// <summary>
		/// Counts only the bytes specific to this mode, as 2 + 2 + 8 per translation. For example,
		/// 3 translations give 2 + 2 + 24 = 28 bytes.
		/// </summary>
		protected override int GetSpecificByteLength() {
			int length = 0;

			length += 2; //ushort DefaultEtherType
			length += 2; //VlanTag DefaultTag
			length += 8 * Translations.Count;

			return length;
		}

		/// <summary>
		/// Failures reading the EtherType or the tag are reported under that field's name.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader) {
			try {
				DefaultEtherType = reader.ReadUInt16();
			}
			catch (Exception) {
				throw new MessageUnpackException("DefaultEtherType");
			}
			try {
				DefaultTag.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("DefaultTag");
			}
			try {
				// Clearing first makes unpacking replace the existing translations instead of
				// adding to them.
				Translations.Clear();

				// Reads one translation per pass until the stream position reaches its length, so
				// a stream with no bytes left yields an empty list.
				while (reader.BaseStream.Position < reader.BaseStream.Length) {
					TelbezoOnuPortVlanTranslation trans = new TelbezoOnuPortVlanTranslation();
					trans.Unpack(reader);
					Translations.Add(trans);
				}

			}
			catch (MessageUnpackException ex) {
				throw new MessageUnpackException("Translations", ex.FailurePath);
			}
		}

		/// <summary>
		/// Returns a copy made by CloneSpecific, so the clone has its own tag and list.
		/// </summary>
		public override object Clone() {
			return CloneSpecific();
		}


	}
}
