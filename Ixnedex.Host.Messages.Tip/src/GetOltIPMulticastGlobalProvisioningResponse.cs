/*
 * Holds the reply to the global IP multicast provisioning query (message 0x14E) as three values,
 * and moves them to and from the wire in a fixed 8-byte layout. Unpack reads the fields in the
 * same order Pack writes them: MaxGroups as two bytes, GlobalBwPool as four and Options as two.
 * Pack, Unpack and GetByteLength must therefore change together. ToSetRequest copies the three
 * values into a SetOltIPMulticastGlobalProvisioningRequest, so values read back from the OLT can
 * be edited and sent as a set.
 */
using System;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Response to GetOltIPMulticastGlobalProvisioningRequest.
    /// </summary>
    public sealed class GetOltIPMulticastGlobalProvisioningResponse : PackableBase, IMessageResponse, IEquatable<GetOltIPMulticastGlobalProvisioningResponse>, ICloneable
    {
        // Backing variables
        private UInt16 maxGroups; // Maximum IGMP groups
        private UInt32 globalBwPool; // Global bandwidth pool
        private OltIgmpGlobalOption options; // Multicast global options
        /// <summary>
        /// Starts with zero counts and OltIgmpGlobalOption.None. A fresh instance, such as the one
        /// the request's Send passes in, keeps these defaults until Unpack overwrites them.
        /// </summary>
        public GetOltIPMulticastGlobalProvisioningResponse()
            : base()
        {
            this.maxGroups = 0;
            this.globalBwPool = 0;
            this.options = OltIgmpGlobalOption.None;
        }


        /// <summary>
        /// Maximum IGMP groups
        /// </summary>
        public UInt16 MaxGroups
        {
            set
            {
                this.maxGroups = value;
            }
            get
            {
                return this.maxGroups;
            }
        }

        /// <summary>
        /// Global bandwidth pool
        /// </summary>
        public UInt32 GlobalBwPool
        {
            set
            {
                this.globalBwPool = value;
            }
            get
            {
                return this.globalBwPool;
            }
        }

        /// <summary>
        /// Multicast global options
        /// </summary>
        public OltIgmpGlobalOption Options
        {
            set
            {
                this.options = value;
            }
            get
            {
                return this.options;
            }
        }
        #region IMessageResponse Members
        /// <summary>
        /// Uses the same number as GetOltIPMulticastGlobalProvisioningRequest, so the request and
        /// its reply share one message ID.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get
            {
                return 0x14E; //334 decimal
            }
        }
        #endregion

        #region IEquatable<GetOltIPMulticastGlobalProvisioningResponse> Members

        /// <summary>
        /// A null argument gives false; otherwise all three fields must match, so two replies
        /// unpacked from the same eight bytes compare equal.
        /// </summary>
        public bool Equals(GetOltIPMulticastGlobalProvisioningResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return (this.MaxGroups.Equals(other.MaxGroups) && this.GlobalBwPool.Equals(other.GlobalBwPool) && this.Options.Equals(other.Options));
        }

        #endregion

        #region PackableBase Overrides
        /// <summary>
        /// BinaryWriter writes little-endian, so a MaxGroups of 300 (0x012C) goes out as 2C 01,
        /// then come the four pool bytes, then Options narrowed to UInt16.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(this.MaxGroups);
            writer.Write(this.GlobalBwPool);
            writer.Write((UInt16)this.Options);
        }

        public override void Unpack(BinaryReader reader)
        {
            MaxGroups = reader.ReadUInt16();
            GlobalBwPool = reader.ReadUInt32();
            // The raw 16-bit value is cast without a range check, so a bit pattern that names no
            // OltIgmpGlobalOption member is kept as it is.
            Options = (OltIgmpGlobalOption)reader.ReadUInt16();
        }

        /// <summary>
        /// 2 + 4 + 2 = 8 bytes, the same count Pack writes and Unpack reads.
        /// </summary>
        public  int GetByteLength()
        {
            int retVal = 0;
            retVal += 2; //maxGroups
            retVal += 4; //globalBwPool
            retVal += 2; //options
            return retVal;
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this type
        /// </summary>
        public GetOltIPMulticastGlobalProvisioningResponse Clone()
        {
            // Every field is a value type, so the copy shares no state with the original.
            GetOltIPMulticastGlobalProvisioningResponse retval = new GetOltIPMulticastGlobalProvisioningResponse();
            retval.MaxGroups = MaxGroups;
            retval.GlobalBwPool = GlobalBwPool;
            retval.Options = Options;
            return retval;
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        /// <summary>
        /// Converts this response into a corrseponding request. 
        /// </summary>
        /// <returns>A new SetOltIPMulticastGlobalProvisioningRequest filled in from the data in this response</returns>
        public SetOltIPMulticastGlobalProvisioningRequest ToSetRequest()
        {
            // Copies each field one to one, so sending the result writes back exactly what was
            // read unless the caller changes it first.
            SetOltIPMulticastGlobalProvisioningRequest retval = new SetOltIPMulticastGlobalProvisioningRequest();
            retval.MaxGroups = MaxGroups;
            retval.GlobalBwPool = GlobalBwPool;
            retval.Options = Options;
            return retval;
        }
    }
}
