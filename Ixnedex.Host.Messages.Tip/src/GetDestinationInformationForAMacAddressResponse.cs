/*
 * Holds the reply to message 530: the MAC from the request, followed by the domain ID and
 * destination ID found for it. Pack and Unpack use the order Mac, DomainID, DestID. Each ID is a
 * two-byte UInt16, which BinaryWriter and BinaryReader store little-endian.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class GetDestinationInformationForAMacAddressResponse : PackableBase, IMessageResponse, IEquatable<GetDestinationInformationForAMacAddressResponse>
    {
        private MacAddress mac;
        private UInt16 domainID;
        private UInt16 destID;

        public GetDestinationInformationForAMacAddressResponse()
        {
            // Mac starts as a new MacAddress and the setter rejects null, so Pack and Unpack can
            // always call into it.
            this.mac = new MacAddress();
            this.domainID = 0;
            this.destID = 0;
        }
        public MacAddress Mac
        {
            get
            {
                return mac;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                mac = value;
            }
        }

        public UInt16 DomainID
        {
            get
            {
                return domainID;
            }
            set
            {
                domainID = value;
            }
        }

        public UInt16 DestID
        {
            get
            {
                return destID;
            }
            set
            {
                destID = value;
            }
        }

        UInt16 IMessagePart.MessageID { get { return 530; } }

        #region Packing

        public Boolean Equals(GetDestinationInformationForAMacAddressResponse other)
        {
            if (((Object)other) == null)
            {
                return false;
            }
            // All three fields must match for equality; Mac is compared with MacAddress.Equals.
            return (this.Mac.Equals(other.Mac) && 
                    this.DomainID.Equals(other.DomainID) && 
                   this.DestID.Equals(other.DestID) );
        }
		public override void Pack(BinaryWriter writer)
		{
			Mac.Pack(writer);
			writer.Write(DomainID);
			writer.Write(DestID);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Unpack writes into the existing Mac object, then reads the two IDs in the order Pack
			// wrote them. Swapping DomainID and DestID in only one of the two methods would mix
			// them up on the wire.
			Mac.Unpack(reader);
			DomainID = reader.ReadUInt16();
			DestID = reader.ReadUInt16();
		}
        #endregion

        #region ByteLength

        /// <summary>
        /// 6 bytes for the MAC plus 2 each for DomainID and DestID gives 10 bytes.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 retVal = 0;
            retVal += 6;
            retVal += sizeof(UInt16);
            retVal += sizeof(UInt16);
            return retVal;
        }

        #endregion

        #region Cloning

        public GetDestinationInformationForAMacAddressResponse Clone()
        {
            GetDestinationInformationForAMacAddressResponse retVal = new GetDestinationInformationForAMacAddressResponse();
            retVal.Mac = this.Mac.Clone();
            retVal.DomainID = this.DomainID;
            retVal.DestID = this.DestID;
            return retVal;
        }
        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
