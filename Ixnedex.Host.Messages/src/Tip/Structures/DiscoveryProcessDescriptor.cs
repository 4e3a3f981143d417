/*
 * Describes the DiscoveryProcess structure to the framework. GetFields lists its four fields in
 * the same order DiscoveryProcess.Pack writes them: a 2-byte period, a 4-byte grant length, then
 * one byte for each speed, 8 bytes in all. The Period and GrantLength descriptors publish the same
 * minimum, maximum and default that the DiscoveryProcess setters and parameterless constructor
 * enforce. Their setters route through those properties, so the range checks also apply to values
 * set through the framework.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// This descriptor describes the DiscoveryProcess structure.
    /// </summary>
    internal class DiscoveryProcessDescriptor:
        StructureDescriptor<DiscoveryProcess>
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public DiscoveryProcessDescriptor()
            : base("DiscoveryProcess", "Discovery Process", 
            "Single discovery process for discovery parameters",
            Categories.NetworkParams, null)
        {
        }

        /// <summary>
        /// Each call builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                                             new DiscoveryProcess_PeriodFieldDescriptor(), 
                                             new DiscoveryProcess_GrantLengthFieldDescriptor(),
                                             new DiscoveryProcess_DownSpeedFieldDescriptor(),
                                             new DiscoveryProcess_UpSpeedFieldDescriptor(),
                                         };
        }
    }

    /// <summary>
    /// Implementation of Period field.
    /// </summary>
    internal class DiscoveryProcess_PeriodFieldDescriptor :
        FieldDescriptor<ushort, DiscoveryProcess>
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public DiscoveryProcess_PeriodFieldDescriptor()
            : base("Period", "Period", "Discovery period in ms")
        {
        }
        /// <summary>
        /// Period is limited to 10 through 65530 inclusive. DiscoveryProcess.Period throws
        /// ArgumentOutOfRangeException for 9 or 65531, so these bounds must change together with
        /// that setter.
        /// </summary>
        public override bool HasMinimumValue
        {
            get
            {
                return true;
            }
        }

        public override System.UInt16 MinimumValue
        {
            get
            {
                return 10;
            }
        }

        public override bool HasMaximumValue
        {
            get
            {
                return true;
            }
        }

        public override System.UInt16 MaximumValue
        {
            get
            {
                return 65530;
            }
        }
        public override bool HasDefaultValue
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Matches the 1000 that the DiscoveryProcess constructor assigns to period.
        /// </summary>
        public override System.UInt16 DefaultValue
        {
            get
            {
                System.UInt16 retval = (System.UInt16)1000;
            return retval;
            }
        }

        public override ushort GetValue(
            DiscoveryProcess parent)
        {
            return parent.Period;
        }

        /// <summary>
        /// Goes through the Period setter: setting the current value returns without raising
        /// PropertyChanged, and a value outside 10 through 65530 throws.
        /// </summary>
        public override void SetValue(
            DiscoveryProcess parent,
            ushort value)
        {
            parent.Period = value;
        }
    }

    /// <summary>
    /// Implementation of GrantLength field.
    /// </summary>
    internal class DiscoveryProcess_GrantLengthFieldDescriptor :
        FieldDescriptor<uint, DiscoveryProcess>
    {
        /// <summary>
        /// Creates a new instance.
        /// </summary>
        public DiscoveryProcess_GrantLengthFieldDescriptor()
            : base("GrantLength", "Grant Length", "Discovery grant length in bytes")
        {
        }
        /// <summary>
        /// GrantLength is limited to 84 through 131070 inclusive, the same bounds
        /// DiscoveryProcess.GrantLength checks; for example, 83 is rejected and 84 is accepted.
        /// </summary>
        public override bool HasMinimumValue
        {
            get
            {
                return true;
            }
        }

        public override System.UInt32 MinimumValue
        {
            get
            {
                return 84;
            }
        }

        public override bool HasMaximumValue
        {
            get
            {
                return true;
            }
        }

        public override System.UInt32 MaximumValue
        {
            get
            {
                return 131070;
            }
        }
        public override bool HasDefaultValue
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Matches the 16319 that the DiscoveryProcess constructor assigns to grantLength, which
        /// lies within 84 through 131070.
        /// </summary>
        public override System.UInt32 DefaultValue
        {
            get
            {
                System.UInt32 retval = (System.UInt32)16319;
            return retval;
            }
        }

        public override uint GetValue(
            DiscoveryProcess parent)
        {
            return parent.GrantLength;
        }

        /// <summary>
        /// Goes through the GrantLength setter, so its range check and change notification apply.
        /// </summary>
        public override void SetValue(
            DiscoveryProcess parent,
            uint value)
        {
            parent.GrantLength = value;
        }
    }
}
