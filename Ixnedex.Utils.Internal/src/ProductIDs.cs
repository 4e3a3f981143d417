/*
 * Maps 16-bit product codes to flag enums of OLT and ONU products and back, and tests codes
 * against family masks. A code becomes the enum name "TK" plus four uppercase hex digits and is
 * parsed, so only members named that way can come from a code. The family and alias members are
 * unions of those bits, used as masks by the Is extension methods, which also decide the port
 * counts and TkfHeader's choice of byte order.
 */
using System;
using System.Globalization;
using Utilities;

namespace Ixnedex.Utils.Internal
{
    [Flags]
    public enum OltProductIDs
    {
        None = 0x00,
        TK3721 = 0x01,
        TK21C2 = 0x02,
        TK3723 = 0x04,
        TK4721 = 0x08,
        TK4730 = 0x10,
        TK4731 = 0x20,
        // Products OnuRuleCommon (SharedControls) tests for; no product code maps to these bits, so Is() is
        // false for them, and All leaves them out.
        XPON = 0x40,
        FPON = 0x80,
        // OLT products whose application loads FirmwareUpgradeControl (SharedControls) reads load notes from;
        // own bits outside All, like the two above.
        C330My = 0x100,
        C600D = 0x200,
        C620D = 0x400,
        C650 = 0x800,
        C600I = 0x1000,
        LightStormNIU = 0x2000,
        X4_X1_TELBEZO = 0x4000,
        TK3721Family = 
                 TK3721 |
                 TK21C2,
        TK3723Family = TK3723,
        TK4721Family = 
                 TK4721 | 
                 TK4730 | 
                 TK4731,
        All = 
                 TK3721Family | 
                 TK3723Family | 
                 TK4721Family,
        /// <summary>
        /// Subtraction works here because TK3721's bit is set in All: 0x3F minus 0x01 leaves 0x3E,
        /// which is every family member except TK3721.
        /// </summary>
        Telbezo = All - TK3721,
        OneGig = TK3721Family,
        TwoGig = TK3723Family,
        TenGig = TK4721Family,
        TwoGigPlus = TwoGig | TenGig,

        // Names other parts write for the sets above.
        AnyOlt = All, AllOLts = All, FlagsAll = All, Olt = All, OltAndRelatedProducts = All,
        AllIxlaRixProducts = All,
        UNSPECIFIED = None
    }

    [Flags]
    public enum OnuProductIDs
    {
        None = 0x000000,
        TK3701 = 0x000001,
        TK3711 = 0x000002,
        TK3713 = 0x000004,
        TK4D13 = 0x000008,
        TK3714 = 0x000010,
        TK3715 = 0x000020,
        TK4D14 = 0x000040,
        TK4315 = 0x000080,
        TK4D15 = 0x000100,
        TK4E17 = 0x000200,
        TK6D15 = 0x000400,
        TK4701 = 0x004000,
        TK8015 = 0x008000,
        TK80D5 = 0x010000,
        TK8115 = 0x020000,
        TK81D5 = 0x040000,
        TK3401 = 0x080000,
        // Boards PersonalityEditor tests for (OnuQueueConfig, PersTree); no product code maps to these bits, so
        // Is() is false for them, and All leaves them out.
        X800_905APC1P4C2 = 0x100000,
        X800_809A1P4C2 = 0x200000,
        X800_909A1P4C2 = 0x400000,
        XG_OCTANE = 0x800000,
        // ONU families OnuRuleCommon (SharedControls) tests for; no product code maps to these bits, so Is()
        // is false for them, and All leaves them out.
        Ixnedex_As01 = 0x1000000,
        Ixnedex_As05 = 0x2000000,
        Ixnedex_Ac2k = 0x4000000,
        Ixnedex_Ac5k = 0x8000000,
        TK3701Family = TK3701,
        TK3711Family = TK3711,
        TK3713Family = TK3713 | TK4D13,
        TK3714Family = TK3714 | TK3715 | TK4D14 | TK4315 | TK4D15 | TK4E17 | TK6D15 | TK8015 | TK80D5 | TK8115 | TK81D5,
        TK4701Family = TK4701,
        /// <summary>
        /// TK3401's bit lies outside All, so Is(0x3401, OnuProductIDs.All) is false while
        /// Is(0x3401, IntelligentPon) is true.
        /// </summary>
        IntelligentPon = TK3401,
        NonOnu = IntelligentPon,
        All = 
              TK3701Family |
              TK3711Family |
              TK3713Family |
              TK3714Family |
              TK4701Family |
              TK8015 |
              TK80D5 |
              TK8115 |
              TK81D5,
        LessThanOneGig = TK3701Family,
        OneGig = TK3711Family | TK3713Family,
        TwoGig = TK3714Family,
        TenGig = TK4701Family,
        TwoGigPlus = TwoGig | TenGig,

        Galvorio = TK8015 | TK80D5,
        Tortavia = TK8115 | TK81D5,
        Customer = Galvorio | Tortavia,
        /// <summary>
        /// Clears the TK3701 bit from All, leaving the one-gig and faster ONUs.
        /// </summary>
        Gigabit = All & ~LessThanOneGig,
        TK3713Plus = Gigabit & ~TK3711Family,
        NotTK3713Plus = TK3701Family | TK3711Family,
        ExternalSwitch = TK4D13 | TK4D14 | TK4D15 | TK6D15 | TK80D5 | TK81D5,
        NotExternalSwitch = All & ~ExternalSwitch,
        Telbezo = TK4315 | TK4D15 | Customer,

        // Names other parts write for the sets above.
        AllOnus = All, Any = All,
        UNSPECIFIED = None,
        Gigiabit = Gigabit,
        HasExternalSwitch = ExternalSwitch,
        _3713Plus = TK3713Plus,
        AllTk3713 = TK3713Family,
        _3713_37143Plus = TK3714Family
    }

    public static class ProductIDs
    {
        /// <summary>
        /// For 0x3723 the name is "TK3723" and the result is the 0x04 bit. A code with no such
        /// member, such as 0x1234, makes Enum.Parse throw, and the swallowed exception yields None.
        /// </summary>
        public static OltProductIDs ToOltProductID(ushort productID)
        {
            try
            {
                string productCode = "TK" + productID.ToString("X4");
                return (OltProductIDs)Enum.Parse(typeof(OltProductIDs), productCode);
            }
            catch
            {
            }

            return OltProductIDs.None;
        }

        /// <summary>
        /// Uses the same naming scheme over the ONU enum; hex letters come out in upper case, so
        /// 0x4D13 becomes "TK4D13" and matches that member.
        /// </summary>
        public static OnuProductIDs ToOnuProductID(ushort productID)
        {
            try
            {
                string productCode = "TK" + productID.ToString("X4");
                return (OnuProductIDs)Enum.Parse(typeof(OnuProductIDs), productCode);
            }
            catch
            {
            }

            return OnuProductIDs.None;
        }

        /// <summary>
        /// Reverses ToOltProductID through the enum's name. A name without a "TK" prefix throws
        /// FormatException, and the rest must be hex digits or ushort.Parse throws.
        /// </summary>
        public static ushort FromOltProductID(OltProductIDs productID)
        {
            string hexValue = productID.ToString();
            if (!hexValue.StartsWith("TK", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new FormatException("Product ID must start with TK");
            }

            hexValue = hexValue.Substring(2);
            return ushort.Parse(hexValue, NumberStyles.HexNumber);
        }

        /// <summary>
        /// Works like FromOltProductID for ONU values; None or a family name such as Customer fails
        /// the prefix check and throws.
        /// </summary>
        public static ushort FromOnuProductID(OnuProductIDs productID)
        {
            string hexValue = productID.ToString();
            if (!hexValue.StartsWith("TK", StringComparison.CurrentCultureIgnoreCase))
            {
                throw new FormatException("Product ID must start with TK");
            }

            hexValue = hexValue.Substring(2);
            return ushort.Parse(hexValue, NumberStyles.HexNumber);
        }

        /// <summary>
        /// True when the code's single product bit lies in the mask: 0x4730 maps to 0x10, which
        /// intersects TK4721Family (0x38). Unknown codes map to None and test false against every
        /// mask.
        /// </summary>
        public static bool Is(this ushort productCode, OltProductIDs productID)
        {
            return ((ToOltProductID(productCode) & productID) != 0);
        }

        public static bool Is(this ushort productCode, OnuProductIDs productID)
        {
            return ((ToOnuProductID(productCode) & productID) != 0);
        }

        /// <summary>
        /// Only TK3723 reports two ports; every other code, including unknown ones, reports one.
        /// </summary>
        public static ushort GetNumEponPorts(ushort oltProductID)
        {
            if (ProductIDs.Is(oltProductID, OltProductIDs.TK3723))
            {
                return 2;
            }

            return 1;
        }

        /// <summary>
        /// Follows the same rule as GetNumEponPorts.
        /// </summary>
        public static ushort GetNumNniPorts(ushort oltProductID)
        {
            if (ProductIDs.Is(oltProductID, OltProductIDs.TK3723))
            {
                return 2;
            }

            return 1;
        }
    }
}
