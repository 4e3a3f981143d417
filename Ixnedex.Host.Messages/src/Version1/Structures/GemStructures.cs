/*
 * Describes the TelbezoOnuPortVlanTranslate structure to the message framework. It gives the
 * structure's name, display name, description and Telbezo category. It exposes three field
 * descriptors in a fixed order: DefaultEtherType, DefaultTag and Translations. Each descriptor
 * reads or writes the property of the same name on a structure instance. The Translations
 * descriptor also supplies list information for the framework.
 */
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures {
	internal class TelbezoOnuPortVlanTranslateDescriptor : StructureDescriptor<TelbezoOnuPortVlanTranslate> {
		public TelbezoOnuPortVlanTranslateDescriptor()
			: base("TelbezoOnuPortVlanTranslate",
			"Telbezo ONU Port Vlan Translate",
			"Parameters for translate port VLAN mode",
			Categories.Telbezo, null) {
		}

		/// <summary>
		/// The order of the fields here matches the order in which the structure packs them: the
		/// EtherType, then the tag, then the translations.
		/// </summary>
		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] {
				new TelbezoOnuPortVlanTranslate_DefaultEtherTypeFieldDescriptor(),
				new TelbezoOnuPortVlanTranslate_DefaultTagFieldDescriptor(),
				new TelbezoOnuPortVlanTranslate_TranslationsFieldDescriptor(),
			};
		}
	}


	internal class TelbezoOnuPortVlanTranslate_DefaultEtherTypeFieldDescriptor : FieldDescriptor<ushort, TelbezoOnuPortVlanTranslate> {
		public TelbezoOnuPortVlanTranslate_DefaultEtherTypeFieldDescriptor()
			: base("DefaultEtherType", "Default Ether Type", "Default VLAN EtherType") {
		}

		public override ushort GetValue(TelbezoOnuPortVlanTranslate parent) {
			return parent.DefaultEtherType;
		}
		public override void SetValue(TelbezoOnuPortVlanTranslate parent, ushort value) {
			parent.DefaultEtherType = value;
		}
	}


	/// <summary>
	/// Set goes through the DefaultTag property, so a null tag throws ArgumentNullException.
	/// </summary>
	internal class TelbezoOnuPortVlanTranslate_DefaultTagFieldDescriptor : FieldDescriptor<VlanTag, TelbezoOnuPortVlanTranslate> {
		public TelbezoOnuPortVlanTranslate_DefaultTagFieldDescriptor()
			: base("DefaultTag", "Default Tag", "Default VLAN tag") {
		}

		public override VlanTag GetValue(TelbezoOnuPortVlanTranslate parent) {
			return parent.DefaultTag;
		}
		public override void SetValue(TelbezoOnuPortVlanTranslate parent, VlanTag value) {
			parent.DefaultTag = value;
		}
	}


	/// <summary>
	/// The list field is typed as a BoundedList. Its setter goes through the Translations property,
	/// which rejects a list whose bounds differ from the current list's bounds.
	/// </summary>
	internal class TelbezoOnuPortVlanTranslate_TranslationsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoOnuPortVlanTranslation>, TelbezoOnuPortVlanTranslate> {
		public TelbezoOnuPortVlanTranslate_TranslationsFieldDescriptor()
			: base("Translations", "Translations", "VLAN translations") {
		}

		/// <summary>
		/// Passes null for all four settings of the list information.
		/// </summary>
		public override IListFieldInfo GetListInfo() {
			return new ListFieldInfo<TelbezoOnuPortVlanTranslation>(null, null, null, null);
		}

		public override BoundedList<TelbezoOnuPortVlanTranslation> GetValue(TelbezoOnuPortVlanTranslate parent) {
			return parent.Translations;
		}
		public override void SetValue(TelbezoOnuPortVlanTranslate parent, BoundedList<TelbezoOnuPortVlanTranslation> value) {
			parent.Translations = value;
		}
	}
}
