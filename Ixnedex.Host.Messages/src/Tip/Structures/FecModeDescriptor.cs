/*
 * Exposes the FecMode enum to the message framework as a byte-valued enumeration named Fec Mode
 * under port management, listing each of its four members with a display name and a description.
 */
#region Imports

using System.Collections.Generic;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class FecModeDescriptor : EnumDescriptor<FecMode, byte>
    {
    	#region Constructors
    
    	public FecModeDescriptor() : base("FecMode", "Fec Mode", "Fec Mode for OLT", Categories.PortManagement, false)
    	{
    	}
    	
    	#endregion
    	
    	/// <summary>
        /// Gets the list of descriptors for each enumeration entry.
    	/// </summary>
    	public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
    	    // Each entry's value is the member cast to its byte base, so Off through PerOnu map to
    	    // 0 through 3 and must change with FecMode.
    	    return new EnumEntryDescriptor<byte>[]
            {
                new EnumEntryDescriptor<byte>("Off", "Off", "Off", (byte)FecMode.Off),
                new EnumEntryDescriptor<byte>("On", "On", "On globally", (byte)FecMode.On),
                new EnumEntryDescriptor<byte>("PerLink", "Per Link", "On per Link", (byte)FecMode.PerLink),
                new EnumEntryDescriptor<byte>("PerOnu", "Per ONU", "On per ONU", (byte)FecMode.PerOnu),
            };
    	}
	}
}
