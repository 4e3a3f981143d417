/*
 * Describes the DestinationPath structure to the message framework as seven fields, listed in the
 * same order that DestinationPath.Pack writes them. Scalar fields map straight to the structure's
 * properties. The two count fields are read-only, since their values come from the sizes of the
 * rule lists. Each rule list's descriptor reports a 64-entry maximum and points to its count
 * field.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class DestinationPathDescriptor : StructureDescriptor<DestinationPath>
    {
        /// <summary>
        /// Passes null as the length, since a DestinationPath's byte length depends on how many
        /// rules each list holds.
        /// </summary>
        public DestinationPathDescriptor()
            : base(
                    "DestinationPath", //Name
                    "Destination Path", //DisplayName
			        "A destination path plus the rules that go with it", //Description
			        Categories.Domain,//Category
                    null ) //Length
        {
        }

        /// <summary>
        /// Each count field is listed just before its list, as the count byte precedes the entries
        /// in Pack; a new set of descriptor instances is built on every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new DestinationPath_PathIdFieldDescriptor(),
                new DestinationPath_DownTableSizeFieldDescriptor(),
                new DestinationPath_DownRulesCountFieldDescriptor(),
                new DestinationPath_DownRulesFieldDescriptor(),
                new DestinationPath_UpTableSizeFieldDescriptor(),
                new DestinationPath_UpRulesCountFieldDescriptor(),
                new DestinationPath_UpRulesFieldDescriptor(),
            };
        }
    }

internal class DestinationPath_PathIdFieldDescriptor :
        FieldDescriptor<UInt16, DestinationPath>
	{
		public DestinationPath_PathIdFieldDescriptor()
            : base(
				"PathId",  //Name
				"Path ID",  //DisplayName
                "The path ID"  //Description
                   )
		{
		}

        /// <summary>
        /// Reads and writes go through the PathId property, so setting a new value raises
        /// PropertyChanged on the structure.
        /// </summary>
        public override UInt16 GetValue(DestinationPath parent)
        {
            return parent.PathId;
        }

        public override void SetValue(DestinationPath parent, UInt16 value)
        {
		    parent.PathId = value;
        }
    }
	internal class DestinationPath_DownTableSizeFieldDescriptor :
        FieldDescriptor<byte, DestinationPath>
	{
		public DestinationPath_DownTableSizeFieldDescriptor()
            : base(
				"DownTableSize",  //Name
				"Down Table Size",  //DisplayName
                "Downstream table size"  //Description
                   )
		{
		}

        public override byte GetValue(DestinationPath parent)
        {
            return parent.DownTableSize;
        }

        public override void SetValue(DestinationPath parent, byte value)
        {
		    parent.DownTableSize = value;
        }
    }

	internal class DestinationPath_DownRulesCountFieldDescriptor : FieldDescriptor<byte, DestinationPath>
	{
		public DestinationPath_DownRulesCountFieldDescriptor()
            : base(
				"DownRulesCount",  //Name
				"Down Rules Count",  //DisplayName
                "Number of elements in Down Rules"  //Description
                   )
		{
		}

        /// <summary>
        /// Read-only because DownRulesCount is derived from DownRules.Count; changing the count
        /// means changing the list.
        /// </summary>
        public override Boolean CanSetValue { get { return false; } }

        public override byte GetValue(DestinationPath parent)
        {
            return parent.DownRulesCount;
        }
    }

	internal class DestinationPath_DownRulesFieldDescriptor :
        FieldDescriptor<BoundedList<OltRuleEntry>, DestinationPath>
	{
		public DestinationPath_DownRulesFieldDescriptor()
            : base(
				"DownRules",  //Name
				"Down Rules",  //DisplayName
                "Downstream classification rules"  //Description
                   )
		{
		}

        public override IListFieldInfo GetListInfo()
        {
            // The maximum of 64 matches the bound of the list DestinationPath creates; no minimum
            // or delimiter is given, and the count field links the list to DownRulesCount.
            return new ListFieldInfo<OltRuleEntry>(minLength: null, maxLength: 64, countField: new DestinationPath_DownRulesCountFieldDescriptor(), delimiterValue: null);
        }

        public override BoundedList<OltRuleEntry> GetValue(DestinationPath parent)
        {
            return parent.DownRules;
        }

        public override void SetValue(DestinationPath parent, BoundedList<OltRuleEntry> value)
        {
		    // Goes through the DownRules setter, which rejects null and any list whose minimum or
		    // maximum entry counts differ from the current list's.
		    parent.DownRules = value;
        }
    }
	internal class DestinationPath_UpTableSizeFieldDescriptor :
        FieldDescriptor<byte, DestinationPath>
	{
		public DestinationPath_UpTableSizeFieldDescriptor()
            : base(
				"UpTableSize",  //Name
				"Up Table Size",  //DisplayName
                "Upstream table size"  //Description
                   )
		{
		}

        /// <summary>
        /// Table sizes are plain byte fields with no link to the rule counts, so unlike the counts
        /// they remain settable.
        /// </summary>
        public override byte GetValue(DestinationPath parent)
        {
            return parent.UpTableSize;
        }

        public override void SetValue(DestinationPath parent, byte value)
        {
		    parent.UpTableSize = value;
        }
    }

	internal class DestinationPath_UpRulesCountFieldDescriptor : FieldDescriptor<byte, DestinationPath>
	{
		public DestinationPath_UpRulesCountFieldDescriptor()
            : base(
				"UpRulesCount",  //Name
				"Up Rules Count",  //DisplayName
                "Number of elements in Up Rules"  //Description
                   )
		{
		}

        /// <summary>
        /// Read-only for the same reason as the downstream count: the value is UpRules.Count
        /// narrowed to a byte.
        /// </summary>
        public override Boolean CanSetValue { get { return false; } }

        public override byte GetValue(DestinationPath parent)
        {
            return parent.UpRulesCount;
        }
    }

	internal class DestinationPath_UpRulesFieldDescriptor :
        FieldDescriptor<BoundedList<OltRuleEntry>, DestinationPath>
	{
		public DestinationPath_UpRulesFieldDescriptor()
            : base(
				"UpRules",  //Name
				"Up Rules",  //DisplayName
                "Upstream classification rules"  //Description
                   )
		{
		}

        public override IListFieldInfo GetListInfo()
        {
            // Same shape as the downstream list info, tied to UpRulesCount.
            return new ListFieldInfo<OltRuleEntry>(minLength: null, maxLength: 64, countField: new DestinationPath_UpRulesCountFieldDescriptor(), delimiterValue: null);
        }

        public override BoundedList<OltRuleEntry> GetValue(DestinationPath parent)
        {
            return parent.UpRules;
        }

        public override void SetValue(DestinationPath parent, BoundedList<OltRuleEntry> value)
        {
		    // Subject to the same null and bounds checks in the UpRules setter as DownRules has in
		    // its own setter.
		    parent.UpRules = value;
        }
    }
}
