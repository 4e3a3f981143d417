/*
 * Describes TekActionValueSetIgmpConfig to the message framework as an ordered list of six field
 * descriptors, each reading and writing the matching property of a live instance. The order in
 * GetFields follows the byte order of Pack and UnpackClassifiedFields. Each descriptor's
 * GetHasValue returns the structure's presence flag, so all fields are reported as present or
 * absent together, according to the cached width. Writes through a descriptor go through the
 * property setters, which skip unchanged values and raise PropertyChanged.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Oam.Structures;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    internal class TekActionValueSetIgmpConfigDescriptor : Ixnedex.Host.MessageFramework.StructureDescriptor<TekActionValueSetIgmpConfig>
    {
        /// <summary>
        /// The Leaf and Width header fields are not listed here, because
        /// TekActionValueBaseDescriptor describes them and its substructure list includes this
        /// type.
        /// </summary>
        public TekActionValueSetIgmpConfigDescriptor()
            : base("TekActionValueSetIgmpConfig", "Tek Action Value Set IGMP Config", "", Categories.Misc, null)
        {
        }

        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetFields()
        {
            // Listed in wire order after the header: robustness count, last-member query count,
            // port count, port records, forwarding qualifier, then options.
            return new Ixnedex.Host.MessageFramework.IFieldDescriptor[] {
				new TekActionValueSetIgmpConfig_RobustnessCountFieldDescriptor(),
				new TekActionValueSetIgmpConfig_LastMemberQueryCountFieldDescriptor(),
				new TekActionValueSetIgmpConfig_PortsCountFieldDescriptor(),
				new TekActionValueSetIgmpConfig_PortsFieldDescriptor(),
				new TekActionValueSetIgmpConfig_GrpForwardFieldDescriptor(),
				new TekActionValueSetIgmpConfig_OptionsFieldDescriptor()
			};
        }
    }

    internal class TekActionValueSetIgmpConfig_RobustnessCountFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte, TekActionValueSetIgmpConfig>
    {
        public TekActionValueSetIgmpConfig_RobustnessCountFieldDescriptor()
            : base("RobustnessCount", "Robustness Count", "")
        {
        }

        public override byte GetValue(TekActionValueSetIgmpConfig parent)
        {
            return parent.RobustnessCount;
        }

        public override void SetValue(TekActionValueSetIgmpConfig parent, byte value)
        {
            parent.RobustnessCount = value;
        }

        /// <summary>
        /// Reports the shared presence flag, which is true only while the cached width is below
        /// 128.
        /// </summary>
        public override bool GetHasValue(TekActionValueSetIgmpConfig parent)
        {
            return parent.HasRobustnessCount;
        }
    }

    internal class TekActionValueSetIgmpConfig_LastMemberQueryCountFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte, TekActionValueSetIgmpConfig>
    {
        public TekActionValueSetIgmpConfig_LastMemberQueryCountFieldDescriptor()
            : base("LastMemberQueryCount", "Last Member Query Count", "")
        {
        }

        public override byte GetValue(TekActionValueSetIgmpConfig parent)
        {
            return parent.LastMemberQueryCount;
        }

        public override void SetValue(TekActionValueSetIgmpConfig parent, byte value)
        {
            parent.LastMemberQueryCount = value;
        }

        public override bool GetHasValue(TekActionValueSetIgmpConfig parent)
        {
            return parent.HasLastMemberQueryCount;
        }
    }

    internal class TekActionValueSetIgmpConfig_PortsCountFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<byte, TekActionValueSetIgmpConfig>
    {
        public TekActionValueSetIgmpConfig_PortsCountFieldDescriptor()
            : base("PortsCount", "Ports Count", "")
        {
        }

        /// <summary>
        /// Read-only because the value is Ports.Count cast to a byte, so changing the number of
        /// ports means editing the Ports list.
        /// </summary>
        public override bool CanSetValue
        {
            get
            {
                return false;
            }
        }

        public override byte GetValue(TekActionValueSetIgmpConfig parent)
        {
            return parent.PortsCount;
        }

        public override bool GetHasValue(TekActionValueSetIgmpConfig parent)
        {
            return parent.HasPortsCount;
        }
    }

    internal class TekActionValueSetIgmpConfig_PortsFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<BoundedList<TekIgmpSnoopingPortConfig>, TekActionValueSetIgmpConfig>
    {
        public TekActionValueSetIgmpConfig_PortsFieldDescriptor()
            : base("Ports", "Ports", "")
        {
        }

        /// <summary>
        /// Links the list to PortsCount as its count field, the byte written just before the
        /// entries. The other ListFieldInfo arguments are null.
        /// </summary>
        public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<TekIgmpSnoopingPortConfig>(null, null, new TekActionValueSetIgmpConfig_PortsCountFieldDescriptor(), null);
        }

        public override BoundedList<TekIgmpSnoopingPortConfig> GetValue(TekActionValueSetIgmpConfig parent)
        {
            return parent.Ports;
        }

        /// <summary>
        /// Replacing the list goes through the Ports setter, so a null list, or one with different
        /// MinimumEntries or MaximumEntries, throws.
        /// </summary>
        public override void SetValue(TekActionValueSetIgmpConfig parent, BoundedList<TekIgmpSnoopingPortConfig> value)
        {
            parent.Ports = value;
        }

        public override bool GetHasValue(TekActionValueSetIgmpConfig parent)
        {
            return parent.HasPorts;
        }
    }

    /// <summary>
    /// Exposed as the enum type, although Pack writes it as a 16-bit value.
    /// </summary>
    internal class TekActionValueSetIgmpConfig_GrpForwardFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<TekIgmpForwardingQualifer, TekActionValueSetIgmpConfig>
    {
        public TekActionValueSetIgmpConfig_GrpForwardFieldDescriptor()
            : base("GrpForward", "Grp Forward", "")
        {
        }

        public override TekIgmpForwardingQualifer GetValue(TekActionValueSetIgmpConfig parent)
        {
            return parent.GrpForward;
        }

        public override void SetValue(TekActionValueSetIgmpConfig parent, TekIgmpForwardingQualifer value)
        {
            parent.GrpForward = value;
        }

        public override bool GetHasValue(TekActionValueSetIgmpConfig parent)
        {
            return parent.HasGrpForward;
        }
    }

    /// <summary>
    /// Exposed as the enum type, although Pack writes it as a single byte.
    /// </summary>
    internal class TekActionValueSetIgmpConfig_OptionsFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<TekIgmpSnoopingOptions, TekActionValueSetIgmpConfig>
    {
        public TekActionValueSetIgmpConfig_OptionsFieldDescriptor()
            : base("Options", "Options", "")
        {
        }

        public override TekIgmpSnoopingOptions GetValue(TekActionValueSetIgmpConfig parent)
        {
            return parent.Options;
        }

        public override void SetValue(TekActionValueSetIgmpConfig parent, TekIgmpSnoopingOptions value)
        {
            parent.Options = value;
        }

        public override bool GetHasValue(TekActionValueSetIgmpConfig parent)
        {
            return parent.HasOptions;
        }
    }
}
