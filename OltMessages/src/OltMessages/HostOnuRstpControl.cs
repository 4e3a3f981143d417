/*
 * Defines ONU RSTP messages: a status read that returns bridge-level timers, root data and a
 * per-port RstpPortInformation array, and a get/set control message carrying bridge settings and
 * per-port RstpPortOptions. Both are keyed by the ONU MAC address and have a byte port count
 * flagged NotInLength ahead of the per-port array. The status message sets its Get type in its
 * constructor, while the control message needs SetToGetMessage or SetToSetMessage. RstpPortOptions
 * gives ports a total order and builds Equals and the equality operators on it.
 */
using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// Per-port status entry packed inside HostIfGetOnuRstpStatus.portInformation; all its fields
    /// are tagged Initial.
    /// </summary>
    public class RstpPortInformation : AutoPackable
    {
        [MessageField(PackAttributes.Initial)]
        public byte PortCurrentState;

        [MessageField(PackAttributes.Initial)]
        public ulong DesignatedRootId;

        [MessageField(PackAttributes.Initial)]
        public ushort DesignatedCost;

        [MessageField(PackAttributes.Initial)]
        public ulong DesignatedBridgeId;

        [MessageField(PackAttributes.Initial)]
        public ushort DesignatedPort;

        [MessageField(PackAttributes.Initial)]
        public ushort ForwardTransitions;
    }

    public class HostIfGetOnuRstpStatus : AutoPackMessage
    {
        [MessageField(PackAttributes.State)]
        public uint timeSinceTopologyChange;

        [MessageField(PackAttributes.State)]
        public uint topologyChangesSinceLastReset;

        [MessageField(PackAttributes.State)]
        public ulong designatedRootId;

        [MessageField(PackAttributes.State)]
        public ushort rootCost;

        [MessageField(PackAttributes.State)]
        public ushort rootPortNumber;

        [MessageField(PackAttributes.State)]
        public ushort maximumAge;

        [MessageField(PackAttributes.State)]
        public ushort helloTime;
        
        [MessageField(PackAttributes.State)]
        public ushort forwardDelay;

        [MessageField(PackAttributes.State)]
        public ushort holdTime;

        /// <summary>
        /// portCount is not derived from portInformation anywhere in this class.
        /// </summary>
        [MessageField(PackAttributes.State | PackAttributes.NotInLength)]
        public byte portCount;

        [MessageField(PackAttributes.Key)]
        public MacAddress onu = MacAddress.Default;

        [MessageField(PackAttributes.State)]
        public RstpPortInformation[] portInformation = new RstpPortInformation[0];

        public HostIfGetOnuRstpStatus()
        {
            SetType(MessageTypes.Get, MessageIds.GetOnuRstpStatus);
        }
    }

    public class RstpPortOptions : AutoPackable, IComparable
    {
        [MessageField(PackAttributes.Initial)]
        public byte reserved;

        [MessageField(PackAttributes.Initial)]
        public byte portPriority;

        [MessageField(PackAttributes.Initial)]
        public uint pathCost;

        public RstpPortOptions()
        {
        }

        public RstpPortOptions(byte reserved, byte portPriority, uint pathCost)
        {
            this.reserved = reserved;
            this.portPriority = portPriority;
            this.pathCost = pathCost;
        }

        /// <summary>
        /// Orders by reserved, then portPriority, then pathCost, stopping at the first difference;
        /// e.g. (0, 128, 4) against (0, 64, 20000) returns 1 because 128 &gt; 64, before pathCost
        /// is looked at. A null or non-RstpPortOptions argument also returns 1, so this instance
        /// counts as greater.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (null == obj || !(obj is RstpPortOptions))
            {
                return 1;
            }
            RstpPortOptions c = obj as RstpPortOptions;

            if (this.reserved > c.reserved)
            {
                return 1;
            }
            else if (this.reserved < c.reserved)
            {
                return -1;
            }

            if (this.portPriority > c.portPriority)
            {
                return 1;
            }
            else if (this.portPriority < c.portPriority)
            {
                return -1;
            }

            if (this.pathCost > c.pathCost)
            {
                return 1;
            }
            else if (this.pathCost < c.pathCost)
            {
                return -1;
            }

            return 0;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Defined through != so the two operators cannot disagree.
        /// </summary>
        public static bool operator ==(RstpPortOptions a, RstpPortOptions b)
        {
            return !(b != a);
        }

        public static bool operator !=(RstpPortOptions a, RstpPortOptions b)
        {
            // The casts to object make these null checks compare references instead of calling
            // this overloaded operator again, which would recurse without end; two nulls are
            // equal, exactly one null is unequal.
            if (((object)a) == null && ((object)b) == null)
            {
                return false;
            }
            if (((object)a) == null || ((object)b) == null)
            {
                return true;
            }
            return !a.Equals(b);
        }

        /// <summary>
        /// Equality is CompareTo returning 0, so two options are equal when all three fields match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if ((null == obj) || !(obj is RstpPortOptions))
            {
                return false;
            }
            RstpPortOptions c = (RstpPortOptions)obj;
            return (this.CompareTo(c) == 0);
        }
    }

    public class HostIfOnuRstpControl : AutoPackMessage, IGetMessage, ISetMessage
    {
        [MessageField(PackAttributes.Value)]
        public ushort bridgePriority;

        [MessageField(PackAttributes.Value)]
        public RstpBridgeMode rstpMode;

        [MessageField(PackAttributes.Value)]
        public byte reserved;

        [MessageField(PackAttributes.Value)]
        public ushort maxAgeWhenRoot;

        [MessageField(PackAttributes.Value)]
        public ushort helloTimeWhenRoot;

        [MessageField(PackAttributes.Value)]
        public ushort forwardDelayWhenRoot;

        /// <summary>
        /// As with the status message, no code here derives portCount from portOptions.
        /// </summary>
        [MessageField(PackAttributes.Value | PackAttributes.NotInLength)]
        public byte portCount;

        [MessageField(PackAttributes.Key)]
        public MacAddress onu = MacAddress.Default;

        [MessageField(PackAttributes.Value)]
        public RstpPortOptions[] portOptions = new RstpPortOptions[0];

        public void SetToGetMessage()
        {
            SetType(MessageTypes.Get, MessageIds.GetOnuRstpControl);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.Set, MessageIds.SetOnuRstpControl);
        }
    }
}
