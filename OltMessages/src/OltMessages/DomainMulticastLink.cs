/*
 * Describes a multicast link as an allocation option plus two lists of rule paths, flooding and
 * IPMC, each preceded by a byte count, for packing by AutoPacker through the MessageField
 * attributes; both counts are flagged NotInLength. The three-argument constructor keeps each count
 * in step with its array, and Equals compares option and both counts, then the paths index by
 * index.
 */
using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class DomainMulticastLink : AutoPackable
    {
        [MessageField(PackAttributes.Initial)]
        public DomainLinkAllocationOption option;

        [MessageField(PackAttributes.Initial | PackAttributes.NotInLength)]
        public byte floodingPathCount;

        [MessageField(PackAttributes.Initial | PackAttributes.NotInLength)]
        public byte ipmcPathCount;

        [MessageField(PackAttributes.Initial)]
        public OltDomainRulePath[] floodingPaths = new OltDomainRulePath[0];

        [MessageField(PackAttributes.Initial)]
        public OltDomainRulePath[] ipmcPaths = new OltDomainRulePath[0];

        public DomainMulticastLink() { }

        /// <summary>
        /// Both arrays must be non-null because their Length is read; a length above 255 wraps in
        /// the byte cast, e.g. 300 paths store a count of 44.
        /// </summary>
        public DomainMulticastLink(DomainLinkAllocationOption option, OltDomainRulePath[] flooding, OltDomainRulePath[] ipmc)
        {
            this.option = option;
            this.floodingPathCount = (byte)flooding.Length;
            this.floodingPaths = flooding;
            this.ipmcPathCount = (byte)ipmc.Length;
            this.ipmcPaths = ipmc;
        }

        public override bool Equals(object obj)
        {
            if (obj is DomainMulticastLink)
            {
                DomainMulticastLink c = obj as DomainMulticastLink;

                if (option == c.option &&
                    floodingPathCount == c.floodingPathCount &&
                    ipmcPathCount == c.ipmcPathCount)
                {
                    // These loops run to the stored counts rather than to the array lengths, so
                    // the counts decide how many paths take part in the comparison.
                    for (int ii = 0; ii < floodingPathCount; ii++)
                    {
                        if (!floodingPaths[ii].Equals(c.floodingPaths[ii]))
                        {
                            return false;
                        }
                    }

                    for (int ii = 0; ii < ipmcPathCount; ii++)
                    {
                        if (!ipmcPaths[ii].Equals(c.ipmcPaths[ii]))
                        {
                            return false;
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
