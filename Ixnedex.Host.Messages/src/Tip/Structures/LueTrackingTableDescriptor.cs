/*
 * Describes LueTrackingTable as a classified structure whose TableType field selects the concrete
 * subtype. It is listed in the Developer category and has an empty description. The subtype list
 * maps Binary to LueTrackingTableBinary and Linear to LueTrackingTableLinear, the same pairs
 * StaticUnpack builds.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	internal class LueTrackingTableDescriptor : ClassifiedStructureDescriptor<LueTrackingTable,LueTrackingTableType>
	{
		/// <summary>
		/// The TableType field descriptor given to the base acts as the discriminator field.
		/// </summary>
		public LueTrackingTableDescriptor()
			: base("LueTrackingTable",
                    "Lue Tracking Table",
                    "",
                    Categories.Developer,
                    null,
                    new LueTrackingTable_TableTypeFieldDescriptor())
		{
		}

		public override IEnumerable<IFieldDescriptor> GetCommonFields()
		{
            // TableType is the only field that all subtypes share.
            return new IFieldDescriptor[]{
                new LueTrackingTable_TableTypeFieldDescriptor()};
		}

		public override IEnumerable<SubStructureDescriptor<LueTrackingTableType>> GetSubStructures()
		{
			// Any new table type must be added both here and in LueTrackingTable.StaticUnpack, or
			// the two will disagree.
			return new SubStructureDescriptor<LueTrackingTableType>[]{
                new SubStructureDescriptor<LueTrackingTableType>(typeof(LueTrackingTableBinary),LueTrackingTableType.Binary),
                new SubStructureDescriptor<LueTrackingTableType>(typeof(LueTrackingTableLinear),LueTrackingTableType.Linear)};
        }
    }

    internal class LueTrackingTable_TableTypeFieldDescriptor : FieldDescriptor<LueTrackingTableType,LueTrackingTable>
    {
        public LueTrackingTable_TableTypeFieldDescriptor()
            :base("TableType", "Table Type", "")
        {
        }

        public override Ixnedex.Host.Messages.Tip.Structures.LueTrackingTableType GetValue(LueTrackingTable parent)
        {
            return parent.TableType;
        }

        /// <summary>
        /// Goes through the TableType setter, so a change raises PropertyChanged on the table.
        /// </summary>
        public override void SetValue(LueTrackingTable parent, Ixnedex.Host.Messages.Tip.Structures.LueTrackingTableType value)
        {
            parent.TableType = value;
        }
    }
}
