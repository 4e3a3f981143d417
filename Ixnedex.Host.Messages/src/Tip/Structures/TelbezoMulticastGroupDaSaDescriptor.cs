/*
 * Describes the TelbezoMulticastGroupDaSa label to the message framework: the structure descriptor
 * lists its two MAC address fields, and each field descriptor reads or writes one of them on a
 * given label.
 */
using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class TelbezoMulticastGroupDaSaDescriptor : StructureDescriptor<TelbezoMulticastGroupDaSa>
	{
		/// <summary>
		/// Describes the DA/SA label for display under the TELBEZO category.
		/// </summary>
		public TelbezoMulticastGroupDaSaDescriptor() : base("TelbezoMulticastGroupDaSa", //Name
			"Telbezo Multicast Group Da Sa", //Label
			"Multicast label that is a user ID, MAC DA and MAC SA", //Description
			Categories.Telbezo, //Category
			null)
		{
		}

		/// <summary>
		/// Returns an enumerable object that describes this message's fields.
		/// </summary>
		/// <returns>An enumerable object that describes this message's fields.</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// Only Da and Sa are listed here, not the inherited Length and UserVlan that the
			// label's constructor also sets; Da precedes Sa, matching the order the label packs
			// and unpacks them.
			return new IFieldDescriptor[]
			{
				new TelbezoMulticastGroupDaSa_DaFieldDescriptor(),
				new TelbezoMulticastGroupDaSa_SaFieldDescriptor(),
			};
		}
	}

	internal class TelbezoMulticastGroupDaSa_DaFieldDescriptor : FieldDescriptor<MacAddress, TelbezoMulticastGroupDaSa>
	{
		public TelbezoMulticastGroupDaSa_DaFieldDescriptor() : base("Da",
			"Da",
			"MAC destination address")
		{
		}
      

		public override MacAddress GetValue(TelbezoMulticastGroupDaSa parent)
		{
			return parent.Da;
		}

		/// <summary>
		/// Assigns through the Da property, whose setter throws ArgumentNullException for a null
		/// address and ignores a value equal to the current one.
		/// </summary>
		public override void SetValue(TelbezoMulticastGroupDaSa parent, MacAddress value)
		{
			parent.Da = value;
		}
	}

	internal class TelbezoMulticastGroupDaSa_SaFieldDescriptor : FieldDescriptor<MacAddress, TelbezoMulticastGroupDaSa>
	{
		public TelbezoMulticastGroupDaSa_SaFieldDescriptor() : base("Sa",
			"Sa",
			"MAC source address")
		{
		}
      

		public override MacAddress GetValue(TelbezoMulticastGroupDaSa parent)
		{
			return parent.Sa;
		}

		/// <summary>
		/// The same rules as for Da apply here, so a null address is rejected by the setter.
		/// </summary>
		public override void SetValue(TelbezoMulticastGroupDaSa parent, MacAddress value)
		{
			parent.Sa = value;
		}
	}
	
}
