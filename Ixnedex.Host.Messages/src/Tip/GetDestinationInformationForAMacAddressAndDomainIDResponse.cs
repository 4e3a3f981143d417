/*
 * Holds the reply for message 645: the MAC address and domain ID echoed from the request, plus a
 * 16-bit destination ID. Its fields have change notification and equality and pack into a fixed
 * 10-byte form: MAC first, then domain ID, then DestID. After a successful exchange, the request's
 * SendResult compares the first two fields against the request.
 */
using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetDestinationInformationForAMacAddressAndDomainIDResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetDestinationInformationForAMacAddressAndDomainIDResponse>
    {
        public GetDestinationInformationForAMacAddressAndDomainIDResponse()
        {
            // Defaults are a new MacAddress and zero for both IDs, so Mac is never null.
            mac = new MacAddress();
            domainID = (UInt16)0;
            destID = (UInt16)0;
        }

        #region Properties
        private MacAddress mac;
        public MacAddress Mac
        {
            get
            {
                return this.mac;
            }
            set
            {
                // A value equal to the current MAC by == returns early without an event; otherwise
                // null throws before the field changes.
                if (value == this.Mac)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.mac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Mac"));
            }
        }

        private UInt16 domainID;
        public UInt16 DomainID
        {
            get
            {
                return this.domainID;
            }
            set
            {
                if (value == this.DomainID)
                {
                    return;
                }

                this.domainID = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));
            }
        }

        private UInt16 destID;
        public UInt16 DestID
        {
            get
            {
                return this.destID;
            }
            set
            {
                // Equal values return early, so assigning the same DestID twice raises
                // PropertyChanged only once.
                if (value == this.DestID)
                {
                    return;
                }

                this.destID = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }

        UInt16 IMessagePart.MessageID
        {
            get { return (UInt16)645; }
        }
        #endregion

        #region IEquatable<Local> Members
        public bool Equals(GetDestinationInformationForAMacAddressAndDomainIDResponse other)
        {
            if ((object)other == null) return false;

            if (!this.Mac.Equals(other.Mac)) return false;
            if (!this.DomainID.Equals(other.DomainID)) return false;
            // DestID is compared too, so two replies for the same MAC and domain with different
            // destinations are not equal.
            if (!this.DestID.Equals(other.DestID)) return false;

            return true;
        }
        #endregion

        #region IBytePackable Members
        public override void Pack(BinaryWriter writer)
        {
            this.Mac.Pack(writer);
            writer.Write((UInt16)this.DomainID);
            writer.Write((UInt16)this.DestID);
        }

        /// <summary>
        /// Reads in Pack's order. Mac is filled in place, and the two IDs go through their setters,
        /// raising PropertyChanged when they change. A failure at any field becomes a
        /// MessageUnpackException naming it, and fields read before it keep their new values.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Mac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mac");
            }
            try
            {
                this.DomainID = (UInt16)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DomainID");
            }
            try
            {
                this.DestID = (UInt16)reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }
        }
        #endregion

        #region IHasByteLength Members
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            // 6 + 2 + 2 = 10 bytes, matching the three writes in Pack.
            byteLength += 6; // Mac
            byteLength += 2; // DomainID
            byteLength += 2; // DestID
            return byteLength;
        }
        #endregion

        #region ICloneable<Local> Members
        public GetDestinationInformationForAMacAddressAndDomainIDResponse Clone()
        {
            var obj = new GetDestinationInformationForAMacAddressAndDomainIDResponse();

            // Mac is cloned; the two IDs are values, so plain assignment copies them.
            obj.Mac = this.Mac.Clone();
            obj.DomainID = this.DomainID;
            obj.DestID = this.DestID;

            return obj;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
}
