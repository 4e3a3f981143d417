/*
 * Describes the OnuInfoTlv family to the message framework as structures classified by
 * WellKnownOui: the VendorOui field descriptor passed to the base acts as the classifier, and a
 * nested length-field info links the Length field to the TLV's unparsed bytes.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class OnuInfoTlvDescriptor : ClassifiedStructureDescriptor<OnuInfoTlv, WellKnownOui>
	{
		public OnuInfoTlvDescriptor()
			: base("OnuInfoTlv", 
				   "ONU Info Tlv", 
				   "Base class for ONU information extra TLVs", 
				   Categories.OnuManagement, 
				   new OnuInfoTlvLengthFieldInfo(),
				   new OnuInfoTlv_VendorOuiFieldDescriptor())
		{ }

		public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetCommonFields()
		{
			return new IFieldDescriptor[] {
				new OnuInfoTlv_VendorOuiFieldDescriptor(),
				new OnuInfoTlv_LengthFieldDescriptor()};
		}

		public override System.Collections.Generic.IEnumerable<SubStructureDescriptor<WellKnownOui>> GetSubStructures()
		{
			// OnuInfoTlvUnknown is registered with no OUI, while each other entry pairs one
			// subtype with one WellKnownOui value.
			return new SubStructureDescriptor<WellKnownOui>[] {
				new SubStructureDescriptor<WellKnownOui>(typeof(OnuInfoTlvUnknown)),
				new SubStructureDescriptor<WellKnownOui>(typeof(OnuInfoTlvVelbenex), WellKnownOui.Velbenex),
				new SubStructureDescriptor<WellKnownOui>(typeof(OnuInfoTlvLorretor), WellKnownOui.Lorretor),
				new SubStructureDescriptor<WellKnownOui>(typeof(OnuInfoTlvTelbezo), WellKnownOui.Telbezo),
				new SubStructureDescriptor<WellKnownOui>(typeof(OnuInfoTlvKt), WellKnownOui.KT),
				new SubStructureDescriptor<WellKnownOui>(typeof(OnuInfoTlvTek), WellKnownOui.Ixnedex)};
		}

		private class OnuInfoTlvLengthFieldInfo : ILengthFieldInfo
		{
			/// <summary>
			/// Returns a new descriptor on every read.
			/// </summary>
			public IFieldDescriptor Field
			{ get { return new OnuInfoTlv_LengthFieldDescriptor(); } }

			public int Add
			{ get { return 0; } }

			public LengthFieldOptions Options
			{ get { return LengthFieldOptions.None; } }

			/// <summary>
			/// Casts parent to OnuInfoTlv, so any other parent type throws InvalidCastException.
			/// </summary>
			public System.Collections.Generic.IList<byte> GetUnparsedBytes(object parent)
			{ return ((OnuInfoTlv)parent).GetUnparsedBytes(); }
		}
	}
}
