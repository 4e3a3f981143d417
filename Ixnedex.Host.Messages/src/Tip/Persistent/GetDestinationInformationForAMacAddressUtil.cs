/*
 * Holds a MAC address, together with the domain ID and destination ID the device reports for it,
 * as a bindable object with change notifications. TryGet sends a
 * GetDestinationInformationForAMacAddressRequest for the current Mac over the stored
 * OltCommunication. On success it copies Mac, DomainID and DestID from the reply; there is no Set
 * side. Pack and Unpack use the order Mac, DomainID, DestID, each ID as a two-byte unsigned value,
 * and the two methods must stay in step.
 */
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using System;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class GetDestinationInformationForAMacAddressUtil : PackableNotifyBase, ICloneable, IEquatable<GetDestinationInformationForAMacAddressUtil>
    {
        /// <summary>
        /// Null after the parameterless constructor, so ReInitializeOltConnection has to supply a
        /// connection before Get or TryGet.
        /// </summary>
        private OltCommunication olt;
        private MacAddress mac;
        private ushort domainID;
        private ushort destID;

        public GetDestinationInformationForAMacAddressUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            mac = new MacAddress();
            // Both IDs start at zero until a successful TryGet fills them.
            domainID = 0;
            destID = 0;
        }

        public GetDestinationInformationForAMacAddressUtil() : this(null) { }
  
        public MacAddress Mac
        {
            get { return mac; }
            set
            {
                if (value == Mac) return;
                if(value==null) throw new ArgumentNullException();
                mac = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Mac"));
            }
        }
  
        public ushort DomainID
        {
            get { return domainID; }
            set
            {
                // Setting the same number again raises no PropertyChanged event.
                if (value == DomainID) return;
                domainID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DomainID"));
            }
        }
  
        public ushort DestID
        {
            get { return destID; }
            set
            {
                if (value == DestID) return;
                destID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DestID"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetDestinationInformationForAMacAddressRequest.SendResult TryGet()
        {
            GetDestinationInformationForAMacAddressRequest msg = new GetDestinationInformationForAMacAddressRequest();
            msg.Mac = Mac;
            
                        
            var result = msg.TrySend(olt);
            // On failure all three properties keep their previous values and the error stays in
            // the result.
            if (result.IsSuccess)
            {
                Mac = result.Response.Mac;
                DomainID = result.Response.DomainID;
                DestID = result.Response.DestID;
            }
            return result;
        }

        public GetDestinationInformationForAMacAddressUtil Clone()
        {
            GetDestinationInformationForAMacAddressUtil clone = new GetDestinationInformationForAMacAddressUtil(olt);
            // Mac is cloned; the ushort IDs are values, so plain assignment already copies them.
            clone.Mac = Mac.Clone();
            clone.DomainID = DomainID;
            clone.DestID = DestID;
            
            return clone;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// All three fields must match; the connection is not part of equality.
        /// </summary>
        public bool Equals(GetDestinationInformationForAMacAddressUtil other)
        {
            if (other == null) return false;
            if (Mac.Equals(other.Mac))
            if (DomainID.Equals(other.DomainID))
            if (DestID.Equals(other.DestID))
            return true;
            return false;
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            Mac.Pack(writer);
            // BinaryWriter.Write(ushort) emits two bytes, low byte first, e.g. DomainID 258
            // becomes 0x02 then 0x01.
            writer.Write(DomainID);
            writer.Write(DestID);
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try { Mac.Unpack(reader); }
            catch (Exception)
            { throw new MessageUnpackException("Mac"); }

            // Goes through the DomainID setter, so unpacking can raise PropertyChanged. A stream
            // that ends early throws EndOfStreamException, which is reported as a
            // MessageUnpackException naming the field.
            try { DomainID = reader.ReadUInt16();}
            catch (Exception)
            { throw new MessageUnpackException("DomainID"); }

            try { DestID = reader.ReadUInt16();}
            catch (Exception)
            { throw new MessageUnpackException("DestID"); }

        }
    }
}
