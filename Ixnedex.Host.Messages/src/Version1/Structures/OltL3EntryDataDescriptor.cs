using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures

{
    #region Structure Descriptor

	/// <summary>
    /// Structure Definition: 'OLT L3 Entry Data'
    /// Description: 'Data for one OLT L3 entry'
    /// </summary>
	internal class OltL3EntryDataDescriptor : StructureDescriptor<OltL3EntryData>
	{
		/// <summary>
        /// Construct new instance of <see cref="OltL3EntryDataDescriptor"/>
		/// </summary>
		public OltL3EntryDataDescriptor() :
			base("OltL3EntryData", "OLT L3 Entry Data", "Data for one OLT L3 entry", Categories.Layer3, null)
		{
		}

		/// <summary>
		/// Override for retrieval of field descriptors
		/// </summary>
		/// <returns>Enumeration of the descriptors for the fields of this message</returns>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			// This order is the order the fields are presented in and matches the packed layout in
			// Pack.
			return new IFieldDescriptor[] {
			    new OltL3EntryData_IpFieldDescriptor(),
				new OltL3EntryData_MacFieldDescriptor(),
				new OltL3EntryData_VidFieldDescriptor(),
				new OltL3EntryData_LeaseTimeFieldDescriptor(),
				new OltL3EntryData_LeaseAgeFieldDescriptor()
			};
		}
	}
	#endregion
}
