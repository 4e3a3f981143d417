/*
 * Maps the four IAD port service states to their 32-bit wire values, 0 through 3, giving each a
 * name, a display name and a description for the message framework.
 */
#region

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
	#region TelbezoIadPortServiceState Descriptor
	internal class TelbezoIadPortServiceStateDescriptor : EnumDescriptor<TelbezoIadPortServiceState,UInt32>
	{
		public TelbezoIadPortServiceStateDescriptor()
			: base( "TelbezoIadPortServiceState", "TELBEZO IAD Port Service State", "TELBEZO 2.1 IAD Port Service State",Categories.Misc, false)
		{}

		/// <summary>
		/// Builds a new array on each call, with entries in ascending order of their numeric
		/// values.
		/// </summary>
		public override IEnumerable<EnumEntryDescriptor<UInt32>> GetEntries()
		{
			return new EnumEntryDescriptor<UInt32>[] 
				{
					new EnumEntryDescriptor<UInt32>("EndLocal","End Local","Local end terminates service, caused by 'user disable port'", 0x0),
					new EnumEntryDescriptor<UInt32>("EndRemote","End Remote","Remote and terminates service, caused by 'MGC sends down command'", 0x1),
					new EnumEntryDescriptor<UInt32>("EndAuto","End Auto","Automatically terminate service, caused by MGC fault", 0x2),
					new EnumEntryDescriptor<UInt32>("Normal","Normal","Normal service normal", 0x3)
				};
		}
	}
	#endregion
}
