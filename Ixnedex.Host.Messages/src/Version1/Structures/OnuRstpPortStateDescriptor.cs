/*
 * Describes the byte-backed OnuRstpPortState enum to the message framework. The constructor passes
 * EnumDescriptor the enum's name, display name, description, the Rstp category and a false flag.
 * GetEntries lists each state with its own name, display name, description and byte code.
 */
#region Using Directives

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion // Using Directives

namespace Ixnedex.Host.Messages.Version1.Structures
{
	#region PortState
	
	/// <summary>
	/// ONU RSTP port states
	/// </summary>
	internal class OnuRstpPortStateDescriptor : EnumDescriptor<OnuRstpPortState, byte>
	{
		/// <summary>
		/// Constructor
		/// </summary>
        public OnuRstpPortStateDescriptor()
			: base(
                "OnuRstpPortState",
                "ONU Rstp Port State",
                "RSTP port states",
                Categories.Rstp,
                false)
		{
		}
		
		/// <summary>
		/// Returns all enume entry descriptors
		/// </summary>
		/// <returns>All enume entry descriptors</returns>
		public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
		{
			// Builds a new array on every call, with one entry for each byte code from 0 to 6 in
			// ascending order. Code 0 is the Invalid entry, so a zeroed byte maps to Invalid
			// rather than to a real port state.
			return new EnumEntryDescriptor<byte>[]
				{
				new EnumEntryDescriptor<byte>(
				    "Invalid",
					"Invalid",
					"State is invalid -- should never get here",
					(byte)0),
				new EnumEntryDescriptor<byte>(
				    "Disabled",
					"Disabled",
					"RSTP port disabled",
					(byte)1),
				new EnumEntryDescriptor<byte>(
				    "Blocking",
					"Blocking",
					"RSTP port is blocking",
					(byte)2),
				new EnumEntryDescriptor<byte>(
				    "Listening",
					"Listening",
					"RSTP port is listening",
					(byte)3),
				new EnumEntryDescriptor<byte>(
				    "Learning",
					"Learning",
					"RSTP port is learning",
					(byte)4),
				new EnumEntryDescriptor<byte>(
				    "Forwarding",
					"Forwarding",
					"RSTP port is forwarding",
					(byte)5),
				new EnumEntryDescriptor<byte>(
				    "Broken",
					"Broken",
					"RSTP port is broken",
					(byte)6)
				};
		}
	}
	
	#endregion // PortState
}
