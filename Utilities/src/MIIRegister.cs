/*
 * Models MII management registers as 16-bit Register subclasses whose properties each read or
 * write single bits through the inherited indexer. MIIRegister records the register number each
 * subclass passes in, sets up a 16-bit bit store and narrows RegisterValue to ushort. The
 * subclasses map named control, status and auto-negotiation fields to fixed bit positions, and the
 * control register packs a two-bit speed code from two non-adjacent bits. The advertisement and
 * link-partner registers share one base class for their common ability layout. Apart from
 * MIIRegister and the link-partner register, each class overrides ToString to give
 * newline-separated name and value lines for diagnostics.
 */
using System.Collections;

namespace Utilities
{
    #region Main MII Base Class

    public class MIIRegister : Register
    {
        /// <summary>
        /// Register number supplied by the subclass: 0 for control, 1 for status, 4 for
        /// advertisement, 5 for link partner and 9 for 1000BASE-T control.
        /// </summary>
        int myRegNumber;

        protected MIIRegister(uint reg, int myRegNumber)
            : base(reg)
        {
            this.myRegNumber = myRegNumber;
            // Runs after the base constructor and replaces the bit store with a 16-bit array, so
            // subclasses address bit indexes 0 through 15.
            regBits = new BitArray(16);
        }

        public int RegisterNumber
        {
            get
            {
                return myRegNumber;
            }
        }
        new
            public ushort RegisterValue
        {
            get
            {
                // The cast narrows the base value to the 16-bit register width; the setter passes
                // the ushort back to the base property.
                return (ushort)base.RegisterValue;
            }
            set
            {
                base.RegisterValue = value;
            }
        }
    }

    #endregion

    #region MII Register Control Goodies

    // Clause 22.2.4.1.

    public class MIIControlRegister : MIIRegister
    {
        new private const int MIIControlRegisterNumber = 0;

        /// <summary>
        /// Two-bit speed code built from bits 6 and 13; Reserved is the code with both bits set.
        /// </summary>
        public enum SpeedSelections : byte
        {
            s10MB = 0x0,
            s100MB = 0x1,
            s1000MB = 0x2,
            Reserved = 0x3,
        }

        // Construction

        public MIIControlRegister(uint reg)
            : base(reg, MIIControlRegisterNumber)
        {
            Construct();
        }

        public MIIControlRegister()
            : base(0, MIIControlRegisterNumber)
        {
            Construct();
        }

        /// <summary>
        /// Runs from both constructors after the base has run, so whatever reg holds, bits 0 to 5
        /// are cleared and then bit 0 is set. The index of that set bit comes from the register
        /// number constant, which is 0.
        /// </summary>
        private void Construct()
        {
            for (int i = 0; i <= 5; ++i)
                this[i] = false;
            this[MIIControlRegisterNumber] = true;
        }

        //
        // The public access to the bits
        //

        public bool PHYReset
        {
            get
            {
                return this[15];
            }

            set
            {
                this[15] = value;
            }
        }

        public bool LoopBack
        {
            get
            {
                return this[14];
            }

            set
            {
                this[14] = value;
            }
        }

        public SpeedSelections SpeedSelection
        {
            get
            {
                // Bit 6 supplies the high bit and bit 13 the low bit. For example, bit 6 set and
                // bit 13 clear gives (1 << 1) | 0 = 2, which is s1000MB.
                int high = this[6] ? 1 : 0;
                int low = this[13] ? 1 : 0;
                return (SpeedSelections)((high << 1) | low);
            }

            set
            {
                // The byte cast binds before the shift, so this reads as ((byte)value >> 1) == 1.
                // s1000MB (2) gives high true and low false, s100MB (1) gives high false and low
                // true, and Reserved (3) sets both bits.
                bool high = (byte)value >> 1 == 1;
                bool low = ((value & SpeedSelections.s100MB) == SpeedSelections.s100MB);
                this[6] = high;
                this[13] = low;
            }
        }

        public bool AutoNegotiationEnable
        {
            get
            {
                return this[12];
            }

            set
            {
                this[12] = value;
            }
        }

        public bool PowerDown
        {
            get
            {
                return this[11];
            }

            set
            {
                this[11] = value;
            }
        }

        public bool Isolate
        {
            get
            {
                return this[10];
            }

            set
            {
                this[10] = value;
            }
        }

        public bool RestartAutoNegotiation
        {
            get
            {
                return this[9];
            }

            set
            {
                this[9] = value;
            }
        }

        public bool DuplexMode
        {
            get
            {
                return this[8];
            }

            set
            {
                this[8] = value;
            }
        }

        public bool CollesionTest
        {
            get
            {
                return this[7];
            }

            set
            {
                this[7] = value;
            }
        }

        public override string ToString()
        {
            // Reports reset, loopback, speed, auto-negotiation enable, duplex and collision test,
            // each on its own line ending in a newline.
            string s = "";
            s += "PHY reset = " + this.PHYReset + "\n";
            s += "Loopback = " + this.LoopBack + "\n";
            s += "SpeedSelection = " + this.SpeedSelection + "\n";
            s += "AutoNegotiationEnable = " + this.AutoNegotiationEnable + "\n";
            s += "DuplexMode = " + this.DuplexMode + "\n";
            s += "Collesion Test " + this.CollesionTest + "\n";
            return s;
        }
    }

    // Clause 22.2.4.2.9 

    public class MII1000BaseTControl : MIIRegister
    {
        /// <summary>
        /// Register number 9. Unlike the control register, construction sets no bits here, so bits
        /// 8 and 9 start as the base leaves them.
        /// </summary>
        new private const int MIIControlRegisterNumber = 9;

        public MII1000BaseTControl(uint reg)
            : base(reg, MIIControlRegisterNumber)
        {
        }

        public MII1000BaseTControl()
            : base(0, MIIControlRegisterNumber)
        {
        }
        public bool Advert1000BaseTFull
        {
            get
            {
                // Bit 9 backs the full-duplex flag and bit 8, below, the half-duplex flag.
                return this[9];
            }

            set
            {
                this[9] = value;
            }
        }

        public bool Advert1000BaseTHalf
        {
            get
            {
                return this[8];
            }

            set
            {
                this[8] = value;
            }
        }
        public override string ToString()
        {
            string s = "";
            s += "Advert 1000 base t full= " + this.Advert1000BaseTFull + "\n";
            s += "Advert 1000 base t half = " + this.Advert1000BaseTHalf + "\n";
            return s;

        }

    }

    // Clause 22.2.4.2.

    public class MIIStatusRegister : MIIRegister
    {
        /// <summary>
        /// Status register number 1; its properties cover bits 0 through 15 except bit 7.
        /// </summary>
        new private const int MIIStatusRegisterNumber = 1;

        public MIIStatusRegister(uint reg)
            : base(reg, MIIStatusRegisterNumber)
        {
        }

        public MIIStatusRegister()
            : base(0, MIIStatusRegisterNumber)
        {
        }
        public bool m100Base_T4
        {
            get
            {
                // Bits 15 down to 8 map in order to 100BASE-T4, 100BASE-X full and half duplex, 10
                // Mb full and half duplex, 100BASE-T2 full and half duplex, and extended status.
                return this[15];
            }

            set
            {
                this[15] = value;
            }
        }

        public bool m100Base_XFullDuplex
        {
            get
            {
                return this[14];
            }

            set
            {
                this[14] = value;
            }
        }

        public bool m100Base_XHalfDuplex
        {
            get
            {
                return this[13];
            }

            set
            {
                this[13] = value;
            }
        }

        public bool m10MbFullDuplex
        {
            get
            {
                return this[12];
            }

            set
            {
                this[12] = value;
            }
        }

        public bool m10MbHalfDuplex
        {
            get
            {
                return this[11];
            }

            set
            {
                this[11] = value;
            }
        }

        public bool m100Base_T2FullDuplex
        {
            get
            {
                return this[10];
            }

            set
            {
                this[10] = value;
            }
        }

        public bool m100Base_T2HalfDuplex
        {
            get
            {
                return this[9];
            }

            set
            {
                this[9] = value;
            }
        }

        public bool ExtendedStatus
        {
            get
            {
                return this[8];
            }

            set
            {
                this[8] = value;
            }
        }

        public bool MFPreambleSupression
        {
            get
            {
                // Bits 6 down to 0 continue with preamble suppression, auto-negotiation complete,
                // remote fault, auto-negotiation ability, link status, jabber detect and extended
                // capability.
                return this[6];
            }

            set
            {
                this[6] = value;
            }
        }

        public bool AutoNegotitationComplete
        {
            get
            {
                return this[5];
            }

            set
            {
                this[5] = value;
            }
        }

        public bool RemoteFault
        {
            get
            {
                return this[4];
            }

            set
            {
                this[4] = value;
            }
        }

        public bool AutoNegotitationAbility
        {
            get
            {
                return this[3];
            }

            set
            {
                this[3] = value;
            }
        }

        public bool LinkStatus
        {
            get
            {
                return this[2];
            }

            set
            {
                this[2] = value;
            }
        }

        public bool JabberDetect
        {
            get
            {
                return this[1];
            }

            set
            {
                this[1] = value;
            }
        }

        public bool ExtendedCapability
        {
            get
            {
                return this[0];
            }

            set
            {
                this[0] = value;
            }
        }

        public override string ToString()
        {
            // Writes one line for each of the fifteen mapped bits, in descending bit order.
            string s = "";
            s += "m100Base_T4 = " + this.m100Base_T4 + "\n";
            s += "m100Base_XFullDuplex = " + this.m100Base_XFullDuplex + "\n";
            s += "m100Base_XHalfDuplex = " + this.m100Base_XHalfDuplex + "\n";
            s += "m10MbFullDuplex = " + this.m10MbFullDuplex + "\n";
            s += "m10MbHalfDuplex = " + this.m10MbHalfDuplex + "\n";
            s += "m100Base_T2FullDuplex = " + this.m100Base_T2FullDuplex + "\n";
            s += "m100Base_T2HalfDuplex = " + this.m100Base_T2HalfDuplex + "\n";
            s += "ExtendedStatus = " + this.ExtendedStatus + "\n";
            s += "MFPreambleSupression = " + this.MFPreambleSupression + "\n";
            s += "AutoNegotitationComplete = " + this.AutoNegotitationComplete + "\n";
            s += "RemoteFault = " + this.RemoteFault + "\n";
            s += "AutoNegotitationAbility = " + this.AutoNegotitationAbility + "\n";
            s += "LinkStatus = " + this.LinkStatus + "\n";
            s += "JabberDetect = " + this.JabberDetect + "\n";
            s += "ExtendedCapability = " + this.ExtendedCapability + "\n";
            return s;
        }
    }

    // Abstract layer to Clause 22.2.4.3 for both ANAdvertisement
    // and ANLinkPartner register functions.

    public class MIIAdvBaseRegister : MIIRegister
    {

        /// <summary>
        /// Shared by the advertisement (4) and link-partner (5) registers. The constructor sets bit
        /// 0 after MIIRegister has set up the 16-bit store, so both register types start with bit 0
        /// set.
        /// </summary>
        protected MIIAdvBaseRegister(uint reg, int regNum)
            : base(reg, regNum)
        {
            this[0] = true;
        }

        public bool NextPage
        {
            get
            {
                // Bits 15 to 13 hold next page, acknowledge and remote fault, bit 10 holds pause,
                // and bits 9 to 5 hold the abilities; bits 12, 11 and 4 to 1 have no property.
                return this[15];
            }

            set
            {
                this[15] = value;
            }
        }

        public bool Acknowlege
        {
            get
            {
                return this[14];
            }

            set
            {
                this[14] = value;
            }
        }

        public bool RemoteFault
        {
            get
            {
                return this[13];
            }

            set
            {
                this[13] = value;
            }
        }

        public bool PauseCapeable
        {
            get
            {
                return this[10];
            }

            set
            {
                this[10] = value;
            }
        }

        public bool Ability100BaseT4
        {
            get
            {
                return this[9];
            }

            set
            {
                this[9] = value;
            }
        }

        public bool Abililty100BaseTXFullDuplex
        {
            get
            {
                return this[8];
            }

            set
            {
                this[8] = value;
            }
        }

        public bool Ability100BaseTX
        {
            get
            {
                return this[7];
            }

            set
            {
                this[7] = value;
            }
        }

        public bool Abililty10BaseTFullDuplex
        {
            get
            {
                return this[6];
            }

            set
            {
                this[6] = value;
            }
        }

        public bool Ability10BaseTHalfDuplex
        {
            get
            {
                return this[5];
            }

            set
            {
                this[5] = value;
            }
        }
        public override string ToString()
        {
            // Reports remote fault, the five ability bits and pause, but not next page or
            // acknowledge.
            string s = "";
            s += "RemoteFault = " + this.RemoteFault + "\n";
            s += "Ability100BaseT4 = " + this.Ability100BaseT4 + "\n";
            s += "Abililty100BaseTXFullDuplex = " + this.Abililty100BaseTXFullDuplex + "\n";
            s += "Ability100BaseTX  = " + this.Ability100BaseTX + "\n";
            s += "Abililty10BaseTFullDuplex  = " + this.Abililty10BaseTFullDuplex + "\n";
            s += "Ability10BaseTHalfDuplex = " + this.Ability10BaseTHalfDuplex + "\n";
            s += "Pause frames = " + this.PauseCapeable + "\n";
            return s;
        }
    }

    public class MIIANAvertisementRegister : MIIAdvBaseRegister
    {
        new private const int MIIANAvertisementRegisterNumber = 4;

        public MIIANAvertisementRegister(uint reg)
            : base(reg, MIIANAvertisementRegisterNumber)
        {
        }

        public MIIANAvertisementRegister()
            : base(0, MIIANAvertisementRegisterNumber)
        {
        }
        public override string ToString()
        {
            // Extends the shared text with one more line for the pause bit.
            return base.ToString() + "Pause capeable " + this.PauseCapeable + "\n";
        }
    }

    // The following bits do not have a
    // table entry in Clause 23.

    public class MIIANLinkPartnerRegister : MIIAdvBaseRegister
    {
        /// <summary>
        /// Register number 5; the shared bit layout, the bit 0 default and ToString are inherited
        /// unchanged.
        /// </summary>
        new private const int MIIANLinkPartnerRegisterNumber = 5;

        public MIIANLinkPartnerRegister(uint reg)
            : base(reg, MIIANLinkPartnerRegisterNumber)
        {
        }

        public MIIANLinkPartnerRegister()
            : base(0, MIIANLinkPartnerRegisterNumber)
        {
        }
    }
    #endregion
}
