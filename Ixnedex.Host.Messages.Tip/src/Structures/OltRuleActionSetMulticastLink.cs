using System;
using System.IO;
using System.Collections.ObjectModel;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Specifies an OLT rule action of 'SetMulticastLink'
    /// </summary>
    public sealed class OltRuleActionSetMulticastLink : OltRuleAction, IEquatable<OltRuleActionSetMulticastLink>
    {
        /// <summary>
        /// Both fields are 16 bits, so the specific payload is four bytes.
        /// </summary>
        private ushort domainID;
        private ushort mcastLinkOffset;
        
        /// <summary>
        /// Constructs an instance of <see cref="OltRuleActionSetMulticastLink" />
        /// </summary>
        public OltRuleActionSetMulticastLink()
        {
            this.domainID = 0;
            this.mcastLinkOffset = 0;
            // The action code is fixed here and protected by the override below.
            base.Action = OltRuleCmd.SetMulticastLink;
        }

        /// <summary>
        /// Constructs an instance of <see cref="OltRuleActionSetMulticastLink" /> with specified parameters
        /// </summary>
        /// <param name="domainID">Domain ID on which to set the multicast link</param>
        /// <param name="mcastLinkOffset">Offset to the multicast link within the domain</param>
        public OltRuleActionSetMulticastLink(ushort domainID, ushort mcastLinkOffset)
            : this()
        {
            // Assigned through the properties, so any checks added to them later also apply on
            // construction.
            DomainID = domainID;
            McastLinkOffset = mcastLinkOffset;
        }

        /// <summary>
        /// Domain ID on which to set the multicast link
        /// </summary>
        public ushort DomainID
        {
            get { return this.domainID; }
            set { this.domainID = value; }
        }

        /// <summary>
        /// Offset to the multicast link within the domain
        /// </summary>
        public ushort McastLinkOffset
        {
            get { return this.mcastLinkOffset; }
            set { this.mcastLinkOffset = value; }
        }

        /// <summary>
        /// Action code of OLT rule action.  This must be SetMulticastLink and cannot be changed to any other value.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                // Only SetMulticastLink is accepted; any other code throws.
                if (value != OltRuleCmd.SetMulticastLink)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from SetMulticastLink");
                }
            }
        }

        /// <summary>
        /// Compares to another <see cref="OltRuleActionSetMulticastLink" />
        /// </summary>
        /// <param name="other">The other <see cref="OltRuleActionSetMulticastLink" /> to compare</param>
        /// <returns>True if equal; otherwise, false.</returns>
        public bool Equals(OltRuleActionSetMulticastLink other)
        {
            if (other == null)
            {
                return false;
            }

            // The base fields are compared first, then the domain, then the offset. Any mismatch
            // returns false.
            if (base.Equals(other))
            {
                {
                    if (this.DomainID.Equals(other.DomainID))
                    {
                        {
                            if (this.McastLinkOffset.Equals(other.McastLinkOffset))
                            {
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <see cref="IEquatable.Equals(object)" />
        public  override  bool Equals(OltRuleAction other)
        {
            // Matches this sealed type only; other action kinds compare unequal.
            return (other != null) && (typeof(OltRuleActionSetMulticastLink).IsAssignableFrom(other.GetType())) && Equals((OltRuleActionSetMulticastLink)other);
        }

        /// <see cref="IStructure.Pack" />
   public override void Pack(BinaryWriter writer)
        {
            // Writes the header, then the domain ID, then the offset, each little-endian. For
            // example, domain 0x0102 with offset 3 gives 02 01 03 00. Unpack depends on this exact
            // order.
            base.Pack(writer);
            writer.Write(this.DomainID);
            writer.Write(this.McastLinkOffset);
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public OltRuleActionSetMulticastLink CloneSpecific()
        {
            // A fresh instance already carries the correct action code; only the two values need
            // copying.
            var clone = new OltRuleActionSetMulticastLink();

            clone.DomainID = this.DomainID;
            clone.McastLinkOffset = this.McastLinkOffset;
            return clone;
        }

        /// <see cref="IStructure.GetByteLength" />
   protected override int GetSpecificByteLength()
        {
            // The payload is 2 + 2 = 4 bytes.
            int byteLength = 0;
            byteLength += sizeof(ushort); // this.DomainID
            byteLength += sizeof(ushort); // this.McastLinkOffset
            return byteLength;
        }

        /// <see cref="IStructure.Unpack" />
   protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Must read in the same order Pack writes: domain, then offset.
            this.DomainID = reader.ReadUInt16();
            this.McastLinkOffset = reader.ReadUInt16();

            // Bytes beyond the two known fields are preserved as unparsed data, or left empty if
            // none remain.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
