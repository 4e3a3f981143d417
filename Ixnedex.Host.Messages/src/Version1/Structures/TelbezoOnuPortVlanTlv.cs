/*
 * Describes the generic Telbezo ONU port VLAN structure as a classified structure keyed on its
 * Mode field. Mode is passed to the base constructor and returned as the only common field. The
 * sub-structure list maps the Transparent, Tag and Translate modes to their own structure types
 * and also registers an unknown-mode type with no mode value.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.Diagnostics.CodeAnalysis;

namespace Ixnedex.Host.Messages.Version1.Structures {
	class TelbezoOnuPortVlanTlvDescriptor : ClassifiedStructureDescriptor<TelbezoOnuPortVlanTlv, TelbezoOnuPortVlanMode> {
		public TelbezoOnuPortVlanTlvDescriptor()
			: base("TelbezoOnuPortVlanTlv", "Telbezo ONU Port Vlan Tlv",
			"Generic VLAN mode parameters structure",
			Categories.Telbezo, null, new TelbezoOnuPortVlanTlv_ModeFieldDescriptor()) {}

		public override IEnumerable<IFieldDescriptor> GetCommonFields() {
			IFieldDescriptor[] ret = new IFieldDescriptor[1];
			ret[0] = new TelbezoOnuPortVlanTlv_ModeFieldDescriptor();
			return ret;
		}
		public override IEnumerable<SubStructureDescriptor<TelbezoOnuPortVlanMode>> GetSubStructures() {
			// The array is sized for exactly four entries, so adding a mode needs both a larger
			// array and a new entry, with the unknown entry kept at index 0.
			SubStructureDescriptor<TelbezoOnuPortVlanMode>[] ret = new SubStructureDescriptor<TelbezoOnuPortVlanMode>[4];
			ret[0] = new SubStructureDescriptor<TelbezoOnuPortVlanMode>(typeof(TelbezoOnuPortVlanUnknown)); // make sure TelbezoOnuPortVlanUnknownDescriptor is the 1st item
			// The Transparent, Tag and Translate entries each pair a structure type with the Mode
			// value that selects it.
			ret[1] = new SubStructureDescriptor<TelbezoOnuPortVlanMode>(typeof(TelbezoOnuPortVlanTransparent), TelbezoOnuPortVlanMode.Transparent);
			ret[2] = new SubStructureDescriptor<TelbezoOnuPortVlanMode>(typeof(TelbezoOnuPortVlanTag), TelbezoOnuPortVlanMode.Tag);
			ret[3] = new SubStructureDescriptor<TelbezoOnuPortVlanMode>(typeof(TelbezoOnuPortVlanTranslate), TelbezoOnuPortVlanMode.Translate);
			return ret;
		}
	}

	/// <summary>
	/// Exposes TelbezoOnuPortVlanTlv.Mode, the value the classified descriptor above is keyed on
	/// when choosing among its sub-structures.
	/// </summary>
	class TelbezoOnuPortVlanTlv_ModeFieldDescriptor : FieldDescriptor<TelbezoOnuPortVlanMode, TelbezoOnuPortVlanTlv> {
		public TelbezoOnuPortVlanTlv_ModeFieldDescriptor()
			: base("Mode", "Mode", "VLAN mode selector") {}

		public override TelbezoOnuPortVlanMode GetValue(TelbezoOnuPortVlanTlv parent) {
			return parent.Mode;
		}
		public override void SetValue(TelbezoOnuPortVlanTlv parent, TelbezoOnuPortVlanMode value) {
			parent.Mode = value;
		}
	}
}
