/*
 * Holds the reply to the additional VLAN ethertype query. The reply carries the ONU's MAC address,
 * a 16-bit alternative ethertype, and one flag each for upstream and downstream use. On the wire
 * it is packed as Onu, AltEthType, UseUp, UseDown, 10 bytes in total. Unpack reads the fields back
 * in that same order through the property setters, and each setter raises PropertyChanged only
 * when its value changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This Message is the response to the GetOnuAdditionalVlanEthertypeRequest command.
    /// </summary>
    public class GetOnuAdditionalVlanEthertypeResponseBase : PackableNotifyBase, IEquatable<GetOnuAdditionalVlanEthertypeResponseBase>
    {
        /// <summary>
        /// Defaults are zero and false, and Onu gets a fresh MacAddress that Unpack can fill in
        /// place.
        /// </summary>
        public GetOnuAdditionalVlanEthertypeResponseBase()
            : base()
        {
            this.onu = new MacAddress();
            this.altEthType = new UInt16();
            this.useUp = new Boolean();
            this.useDown = new Boolean();
        }

        public GetOnuAdditionalVlanEthertypeResponseBase(
            MacAddress onu,
            UInt16 altEthType,
            Boolean useUp,
            Boolean useDown)
            : this()
        {
            this.Onu = onu;
            this.AltEthType = altEthType;
            this.UseUp = useUp;
            this.UseDown = useDown;
        }

        private MacAddress onu;
        /// <summary>
        /// MAC address of ONU
        /// </summary>
        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == this.Onu)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                this.onu = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        private UInt16 altEthType;
        /// <summary>
        /// Up/Down second ingress VLAN Tag Ethernet Type used in place of 0x8100.
        /// </summary>
        public UInt16 AltEthType
        {
            get { return this.altEthType; }
            set
            {
                // As with the other setters, an equal value returns early, so no PropertyChanged
                // event fires.
                if (value == this.AltEthType)
                    return;


                this.altEthType = value;

                OnPropertyChanged(new PropertyChangedEventArgs("AltEthType"));
            }
        }

        private Boolean useUp;
        /// <summary>
        /// Use altEthType for upstream frame second ingress VLAN Tag. False = use 0x8100
        /// </summary>
        public Boolean UseUp
        {
            get { return this.useUp; }
            set
            {
                if (value == this.UseUp)
                    return;


                this.useUp = value;

                OnPropertyChanged(new PropertyChangedEventArgs("UseUp"));
            }
        }

        private Boolean useDown;
        /// <summary>
        /// Use altEthType for downstream frame second ingress VLAN Tag. False = use 0x8100
        /// </summary>
        public Boolean UseDown
        {
            get { return this.useDown; }
            set
            {
                if (value == this.UseDown)
                    return;


                this.useDown = value;

                OnPropertyChanged(new PropertyChangedEventArgs("UseDown"));
            }
        }

        public bool Equals(GetOnuAdditionalVlanEthertypeResponseBase other)
        {
            if (other == null)
                return false;

            // Two responses are equal only if all four fields match.
            return	this.Onu.Equals(other.Onu) &&
				this.AltEthType.Equals(other.AltEthType) &&
				this.UseUp.Equals(other.UseUp) &&
				this.UseDown.Equals(other.UseDown);
        }


        /// <summary>
        /// BinaryWriter writes the UInt16 little-endian and each Boolean as one byte; for example,
        /// AltEthType 0x1234 with UseUp true and UseDown false packs as the 6 Onu bytes, then 34 12
        /// 01 00.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
            writer.Write(AltEthType);
            writer.Write(UseUp);
            writer.Write(UseDown);
        }

        /// <summary>
        /// Each read is wrapped so that a failure names its field. Fields read before the failure
        /// have already been assigned, and ReadBoolean treats any nonzero byte as true.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { Onu.Unpack(reader); }
            catch (Exception)
            {
                throw new MessageUnpackException("Onu");
            }
            try { AltEthType = reader.ReadUInt16(); }
            catch (Exception)
            {
                throw new MessageUnpackException("AltEthType");
            }
            try { UseUp = reader.ReadBoolean(); }
            catch (Exception)
            {
                throw new MessageUnpackException("UseUp");
            }
            try { UseDown = reader.ReadBoolean(); }
            catch (Exception)
            {
                throw new MessageUnpackException("UseDown");
            }
        }

        /// <summary>
        /// 6 + 2 + 1 + 1 = 10; this sum must stay in step with the writes in Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
			int byteLength = 0;
            byteLength += 6;	//Onu
            byteLength += 2;	//AltEthType
            byteLength += 1;	//UseUp
            byteLength += 1;	//UseDown
			return byteLength;
        }
    }
}
