/*
 * Describes the fast-leave admin-control action value to the message framework under its internal
 * and display names in the Misc category. Its single ActivateFastLeave field is exposed through
 * the matching field descriptor, and no custom length information is supplied.
 */
#region

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Oam.Structures;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region TelbezoExtActionValueFastLeaveAdminControl Descriptor
	internal class TelbezoExtActionValueFastLeaveAdminControlDescriptor : StructureDescriptor<TelbezoExtActionValueFastLeaveAdminControl>
	{
		public TelbezoExtActionValueFastLeaveAdminControlDescriptor()
			: base( "TelbezoExtActionValueFastLeaveAdminControl", "TELBEZO Ext Action Value Fast Leave Admin Control", "",Categories.Misc)
		{}

		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] 
				{
					new TelbezoExtActionValueFastLeaveAdminControl_ActivateFastLeaveFieldDescriptor()
				};
		}
	}
	#endregion
}
