using System.Collections.Generic;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class TelbezoMulticastGroupListDaVidDescriptor : StructureDescriptor<TelbezoMulticastGroupListDaVid>
	{
		/// <summary>
		/// Registers the DA/VID list under the TELBEZO category for display and editing.
		/// </summary>
		public TelbezoMulticastGroupListDaVidDescriptor() : base("TelbezoMulticastGroupListDaVid", //Name
			"Telbezo Multicast Group List Da Vid", //Label
			"Holds a list of TELBEZO multicast labels that are user ID, MAC DA and VID", //Description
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
			return new IFieldDescriptor[]
			{
				new TelbezoMulticastGroupListDaVid_LabelsFieldDescriptor(),
			};
		}
	}

	internal class TelbezoMulticastGroupListDaVid_LabelsFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastDaVid>, TelbezoMulticastGroupListDaVid>
	{
		public TelbezoMulticastGroupListDaVid_LabelsFieldDescriptor() : base("Labels",
			"Labels",
			"TELBEZO multicast labels")
		{
		}
      
		public override IListFieldInfo GetListInfo()
		{
			// The list is shown with no minimum or maximum count and no per-entry descriptor or
			// default.
			return new ListFieldInfo<TelbezoMulticastDaVid>((int?)null, (int?)null, (IFieldDescriptor)null, (object)null);
		}
		
		public override BoundedList<TelbezoMulticastDaVid> GetValue(TelbezoMulticastGroupListDaVid parent)
		{
			return parent.Labels;
		}

		public override void SetValue(TelbezoMulticastGroupListDaVid parent, BoundedList<TelbezoMulticastDaVid> value)
		{
			// Goes through the property setter, so a list with different bounds raises
			// ArgumentException and null raises ArgumentNullException.
			parent.Labels = value;
		}
	}
	
}
