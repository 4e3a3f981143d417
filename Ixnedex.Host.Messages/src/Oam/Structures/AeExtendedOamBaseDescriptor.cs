/*
 * Describes the vendor extended OAM base structure to the message framework as a structure
 * classified by a WellKnownOui value. The OUI field is the common field for every variant, and its
 * value picks which concrete vendor structure applies. The field descriptor below gets and sets
 * that OUI on a parent instance for the framework.
 */
using System.Collections.Generic;
using Utilities;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	class VendorExtendedOamBaseDescriptor : ClassifiedStructureDescriptor<VendorExtendedOamBase, WellKnownOui>
	{
		/// <summary>
		/// The OUI field descriptor passed last to the base constructor is the classifying field,
		/// and GetCommonFields yields a matching instance.
		/// </summary>
		public VendorExtendedOamBaseDescriptor()
		: base(
		@"VendorExtendedOamBase",
		@"Vendor Extended OAM Base",
		@"",
		Categories.Misc,
		null,
		new VendorExtendedOamBase_OuiFieldDescriptor())
		{
		}
		
		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			yield return new VendorExtendedOamBase_OuiFieldDescriptor();
		}
		
		public override IEnumerable<SubStructureDescriptor<WellKnownOui>> GetSubStructures()
		{
			// The unknown variant is registered with no OUI value, unlike the three entries after
			// it.
			yield return new SubStructureDescriptor<WellKnownOui>( typeof(VendorExtendedOamUnknown) );
			yield return new SubStructureDescriptor<WellKnownOui>( typeof(VendorExtendedOamTelbezo), WellKnownOui.Telbezo );
			yield return new SubStructureDescriptor<WellKnownOui>( typeof(VendorExtendedOamBeltara), WellKnownOui.Tek );
			yield return new SubStructureDescriptor<WellKnownOui>( typeof(VendorExtendedOamLorretor), WellKnownOui.Lorretor );
		}
	}
	class VendorExtendedOamBase_OuiFieldDescriptor
		: FieldDescriptor<WellKnownOui, VendorExtendedOamBase>
	{
		public VendorExtendedOamBase_OuiFieldDescriptor()
		: base(
		@"Oui",
		@"OUI",
		@"")
		{
		}
		
		/// <summary>
		/// Reads straight through to the parent's Oui property, and SetValue writes the value back
		/// to it.
		/// </summary>
		public override WellKnownOui GetValue(VendorExtendedOamBase parent)
		{
			return parent.Oui;
		}

		public override void SetValue(VendorExtendedOamBase parent, WellKnownOui value)
		{
			parent.Oui = value;
		}
	}
}
