using System;
using System.IO;
using Utilities;


namespace OltMessages
{
    /// <summary>
    /// This message will manage the autonegotiation capabilities of a port on the ONU.
    /// </summary>
    public class ManagePortAutonegotiationCapabilites : Message, IGetMessage, ISetMessage, IPortLabel
    {
        /// <summary>
        /// CapsBits wraps currentCaps by reflection, so flag changes write straight into the packed
        /// field.
        /// </summary>
        private CapsBits _CurrentCapsBits;
        /// <summary>
        /// Bit fields offer generalized access to describe the Ethernet capabilities of the port currently.
        /// <para>See  Managing%20Autonegotiation%20ONU%20Ports for details.</para>
        /// </summary>
        public CapsBits CurrentCapsBits
        {
            get { return _CurrentCapsBits; }
        }

        /// <summary>
        /// This wraps physicalCaps. That field is only filled by a get reply and is never packed.
        /// </summary>
        private CapsBits _PhysicalCaps;
        /// <summary>
        /// Bit fields offer generalized access to describe the Ethernet capabilities of the port physical capabilities.
        /// <para>See  Managing%20Autonegotiation%20ONU%20Ports for details.</para>
        /// </summary>
        public CapsBits CurrentPhysicalCaps
        {
            get { return _PhysicalCaps; }
        }

        /// <summary>
        /// The port to set the capabilities on.
        /// </summary>
        [AutoPacker.MessageField(AutoPacker.PackAttributes.LinkLabel)]
        public PortLabel onuPort = PortLabel.Default;

        /// <summary>
        /// The current capabilities bit map.
        /// </summary>
        public ushort currentCaps;
        /// <summary>
        /// The physical capabilties bitmap
        /// </summary>
        public ushort physicalCaps;

        /// <summary>
        /// Internal use only.
        /// </summary>
        private bool isSetMsg;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ManagePortAutonegotiationCapabilites()
        {
            // These field names must match the public fields below. A rename makes GetField return
            // null and breaks every CapsBits access.
            Type t = typeof(ManagePortAutonegotiationCapabilites);
            _CurrentCapsBits = new CapsBits(t.GetField("currentCaps"), this);
            _PhysicalCaps = new CapsBits(t.GetField("physicalCaps"), this);
            SetToGetMessage();
        }

        /// <summary>
        /// All the possible capabilities of this port.
        /// </summary>
        public class CapsBits
        {
            System.Reflection.FieldInfo bitFi;
            object ofObj;
            ushort bits
            {
                // Reads and writes go through the live field on ofObj, so CapsBits holds no copy
                // of its own.
                get { return (ushort)bitFi.GetValue(ofObj); }
                set { bitFi.SetValue(ofObj, value); }
            }
            internal CapsBits(System.Reflection.FieldInfo bitFi, object ofObj)
            {
                this.bitFi = bitFi;
                this.ofObj = ofObj;
            }
            bool GetBit(int bit)
            {
                return (((bits >> bit) & 1) == 1);
            }

            void SetBit(int bit, bool val)
            {
                // For example, bit 3 gives mask 0x0008. Setting ORs it in, clearing ANDs with
                // 0xFFF7, and the other bits are untouched.
                ushort mask = (ushort)(1 << bit);

                if (val)
                {
                    bits = (ushort)(bits | mask);
                }
                else
                {
                    bits = (ushort)(bits & (~mask));
                }
            }
            /// <summary>
            /// Bit 0 (AN_HALF_DUPLEX) indicates whether the port can be set for half-duplex operation.
            /// </summary>
            public bool HalfDuplex
            {
                get
                {
                    return GetBit((int)CapsBitIndexes.AN_HALF_DUPLEX);
                }
                set
                {
                    SetBit((int)CapsBitIndexes.AN_HALF_DUPLEX, value);
                }
            }
            /// <summary>
            /// Bit 1 (AN_FULL_DUPLEX) indicates whether the port can be set for full-duplex operation.
            /// </summary>
            /// 
            public bool FullDuplex
            {
                get
                {
                    return GetBit((int)CapsBitIndexes.AN_FULL_DUPLEX);
                }
                set
                {
                    SetBit((int)CapsBitIndexes.AN_FULL_DUPLEX, value);
                }
            }
            /// <summary>
            /// Bit 2 (AN_10_MBPS) indicates whether the port can be set for 10 Mbps speed.
            /// </summary>
            public bool S10Mbps
            {
                get
                {
                    return GetBit((int)CapsBitIndexes.AN_10_MBPS);
                }
                set
                {
                    SetBit((int)CapsBitIndexes.AN_10_MBPS, value);
                }
            }
            /// <summary>
            /// Bit 3 (AN_100_MBPS) indicates whether the port can be set for 100 Mbps speed.
            /// </summary>
            public bool S100Mbps
            {
                get
                {
                    return GetBit((int)CapsBitIndexes.AN_100_MBPS);
                }
                set
                {
                    SetBit((int)CapsBitIndexes.AN_100_MBPS, value);
                }
            }
            /// <summary>
            /// Bit 4 (AN_1000_MBPS) indicates whether the port can be set for 1 Gbps speed.
            /// </summary>
            /// 
            public bool S1000Mbps
            {
                get
                {
                    return GetBit((int)CapsBitIndexes.AN_1000_MBPS);
                }
                set
                {
                    SetBit((int)CapsBitIndexes.AN_1000_MBPS, value);
                }
            }
            /// <summary>
            /// Bit 5 (AN_10G_MBPS) indicates whether the port can be set for 10 Gbps speed.
            /// </summary>
            /// 
            public bool S10Gbps
            {
                get
                {
                    return GetBit((int)CapsBitIndexes.AN_10G_MBPS);
                }
                set
                {
                    SetBit((int)CapsBitIndexes.AN_10G_MBPS, value);
                }
            }
            /// <summary>
            /// Bit 6 (FLOW_CONTROL) indicates whether the port can be set for flow control.
            /// </summary>
            /// 
            public bool FlowControl
            {
                get
                {
                    return GetBit((int)CapsBitIndexes.FLOW_CONTROL);
                }
                set
                {
                    SetBit((int)CapsBitIndexes.FLOW_CONTROL, value);
                }
            }
            /// <summary>
            /// Bit 7 (AUTO_NEGOTIATION) indicates whether the port can be set for auto negotiation.
            /// </summary>
            /// 
            public bool AutoNegotiation
            {
                get
                {
                    return GetBit((int)CapsBitIndexes.AUTO_NEGOTIATION);
                }
                set
                {
                    SetBit((int)CapsBitIndexes.AUTO_NEGOTIATION, value);
                }
            }
            /// <summary>
            /// Bit 8 (AUTO_MDI_MDIX) indicates whether the port can be set for auto MDI / MDIX.
            /// </summary>
            /// 
            public bool AutoMdiMdiX
            {
                get
                {
                    return GetBit((int)CapsBitIndexes.AUTO_MDI_MDIX);
                }
                set
                {
                    SetBit((int)CapsBitIndexes.AUTO_MDI_MDIX, value);
                }
            }
        }

        /// <summary>
        /// Sets this message to a GET message.
        /// </summary>
        public void SetToGetMessage()
        {
            isSetMsg = false;
            msgId = (ushort) MessageIds.GetONUPortCapabilities;
        }

        /// <summary>
        /// Sets this message to a SET message.
        /// </summary>
        public void SetToSetMessage()
        {
            isSetMsg = true;
            msgId = (ushort) MessageIds.SetONUPortCapabilities;
        }

        /// <summary>
        /// Packs a outgoing message.
        /// </summary>
        /// <param name="corrTag">Correlation tag of the packed message.</param>
        public override byte[] Pack(ushort corrTag)
        {
            this.corrTag = corrTag;
            MemoryStream ms = new MemoryStream();
            BigEndianBinaryWriter stream = new BigEndianBinaryWriter(ms);

            //Pack attributes
            onuPort.Pack(stream);
            // Only currentCaps is sent on a set, so the physical caps cannot be written from the
            // host.
            if (isSetMsg)
                stream.Write(currentCaps);
            return base.Pack(corrTag, ms.ToArray());
        }

        /// <summary>
        /// Unpacks an incoming response.
        /// </summary>
        /// <param name="data">Raw byte array returned from the device</param>
        public override void Unpack(byte[] data)
        {
            BinaryReader stream;
            base.Unpack(data, out stream);
            
            PortLabel pl = new PortLabel(stream);
            // The echoed port label must match. A mismatch throws before the caps are changed.
            if (pl != onuPort) throw new Exception("Mismatched label!");

            //Don't unpack if it's a set message
            if(!isSetMsg)
            {
                // A get reply carries current caps then physical caps, 2 bytes each.
                currentCaps = stream.ReadUInt16();
                physicalCaps = stream.ReadUInt16();
            }
        }

        #region IPortLabel Members

        /// <summary>
        /// Exposes onuPort through IPortLabel, so both names refer to the same field.
        /// </summary>
        public PortLabel MyPortLabel { get { return onuPort; } set { onuPort = value; } }

        #endregion

    }
}
