/*
 * Declares the attributes that template classes carry to say which OLT products, ONU products,
 * vendor OAM sets and, for port templates, which port types they support, plus static flags that
 * force an ONU mode. Each concrete attribute fixes some of these masks and passes the rest to the
 * protected base constructor, which stores all of them. The id checks first pass a raw product id
 * through ProductIdMapping and then test the result against the stored mask with
 * TemplateCommon.IsProductIdSupported. Equality and hashing use the name and every mask, so two
 * attributes with the same settings compare equal.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates
{
    #region DeviceSettingsAttribute

    /// <summary>
    /// AllowMultiple = true lets one template class carry several of these attributes, each with
    /// its own name and masks.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public abstract class DeviceSettingsAttribute : Attribute
    {
        /// <summary>
        /// Set only by the constructor; GetHashCode calls _name.GetHashCode, so it expects a
        /// non-null name.
        /// </summary>
        private string _name;
        public string Name
        {
            get { return _name; }
        }

        // The product IDs that can be used with this attribute.  
        // Default is all supported ONU and OLT products.
        private OltProductIDs _oltChips = (OltProductIDs.TwoGig |
            OltProductIDs.TwoGigPlus | OltProductIDs.OneGig);
        public OltProductIDs OltIdsAllowed { get { return _oltChips; } }

        private OnuProductIDs _onuChips = OnuProductIDs.All;
        public OnuProductIDs OnuIdsAllowed { get { return _onuChips; } }

        // Default is all sets
        private VendorOamTypes _oamSets = VendorOamTypes.All;
        public VendorOamTypes VendorOamTypesAllowed { get { return _oamSets; } }

        /// <summary>
        /// Not part of Equals or GetHashCode, so two attributes that differ only in this flag still
        /// compare equal.
        /// </summary>
        public bool IsLegacyFeature
        {
            get; set;
        }

        /// <summary>
        /// A product id that has an entry in ProductIdMapping is replaced by its mapped id before
        /// the check, so the aliased id is judged as the product it maps to; an unmapped id is
        /// checked as given.
        /// </summary>
        public bool IsOltIdAllowed(UInt16 pOltId)
        {
            if (ProductIdMapping.Instance.MappingExists(pOltId))
            {
                pOltId = ProductIdMapping.Instance.GetMapping(pOltId);
            }
            return TemplateCommon.IsProductIdSupported(OltIdsAllowed, pOltId);
        }

        /// <summary>
        /// Same remap-then-check steps as IsOltIdAllowed, but against the ONU mask.
        /// </summary>
        public bool IsOnuIdAllowed(UInt16 pOnuId)
        {
            if (ProductIdMapping.Instance.MappingExists(pOnuId))
            {
                pOnuId = ProductIdMapping.Instance.GetMapping(pOnuId);
            }
            return TemplateCommon.IsProductIdSupported(OnuIdsAllowed, pOnuId);
        }

        /// <summary>
        /// True when any bit of oamSet is in the allowed mask, so a combined value passes if at
        /// least one of its sets is allowed; passing zero always gives false.
        /// </summary>
        public bool IsVendorOamSetAllowed(VendorOamTypes oamSet)
        {
            return ((_oamSets & oamSet) != 0);
        }

        /// <summary>
        /// A null or non-DeviceSettingsAttribute object gives false through the "as" cast;
        /// otherwise the name and the three masks must all match.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as DeviceSettingsAttribute;
            if (other == null)
            {
                return false;
            }
            return (_name == other._name &&
                _oltChips == other._oltChips &&
                _onuChips == other._onuChips &&
                _oamSets == other._oamSets);
        }

        /// <summary>
        /// XORs the hashes of the same four fields that Equals compares, so equal attributes always
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return _name.GetHashCode() ^ _oltChips.GetHashCode() ^
                _onuChips.GetHashCode() ^ _oamSets.GetHashCode();
        }

        /// <summary>
        /// Protected, so only subclasses create instances, and every subclass passes all three
        /// masks, which replace the field initializer values.
        /// </summary>
        protected DeviceSettingsAttribute(string name, OltProductIDs allowOlt,
            OnuProductIDs allowOnu, VendorOamTypes allowOam)
        {
            _name = name;
            _oltChips = allowOlt;
            _onuChips = allowOnu;
            _oamSets = allowOam;
            IsLegacyFeature = false;
        }
    }

    /// <summary>
    /// Adds a port-type mask for templates that apply per port.
    /// </summary>
    public abstract class DevicePortSettingsAttribute : DeviceSettingsAttribute
    {
        private DevicePortTypes _portTypes = DevicePortTypes.All;
        public DevicePortTypes PortTypesAllowed { get { return _portTypes; } }

        /// <summary>
        /// EPON ports need the Epon bit. UNI ports are split by index: with numHardWired = 4, ports
        /// 0 to 3 need UserNonSwitch and port 4 or higher needs UserExtSwitch. Every other port
        /// type gives false.
        /// </summary>
        public bool IsPortTypeAllowed(PortType portType, int portNum, int numHardWired)
        {
            switch (portType)
            {
                case PortType.Epon:
                    return ((_portTypes & DevicePortTypes.Epon) != 0);
                case PortType.Uni:
                    if (portNum >= numHardWired)
                    {
                        // we're asking about a virtual uni port, so GEM ports are allowed if external switch ports are
                        return ((_portTypes & DevicePortTypes.UserExtSwitch) != 0);
                    }
                    else
                    {
                        return ((_portTypes & DevicePortTypes.UserNonSwitch) != 0);
                    }
                default:
                    return false;
            }
        }

        public DevicePortSettingsAttribute(string name, OltProductIDs allowOltChips, OnuProductIDs allowOnuChips, 
            DevicePortTypes allowPortTypes, VendorOamTypes vendorOamSets)
            : base(name, allowOltChips, allowOnuChips, vendorOamSets)
        {
            _portTypes = allowPortTypes;
        }

        /// <summary>
        /// The type test runs first, so the later cast cannot fail; base.Equals checks the shared
        /// fields before the port mask is compared.
        /// </summary>
        public override bool Equals(object obj)
        {
            return ((obj is DevicePortSettingsAttribute) &&
                base.Equals(obj) &&
                ((DevicePortSettingsAttribute)obj)._portTypes == _portTypes);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode() ^ _portTypes.GetHashCode();
        }
    }

    /// <summary>
    /// OLT, domain and destination attributes allow all ONU products and every vendor OAM
    /// set, so only the OLT list limits them.
    /// </summary>
    public class OltSettingsAttribute : DeviceSettingsAttribute
    {
        public OltSettingsAttribute(string name, OltProductIDs allowOltChips)
            : base(name, allowOltChips, OnuProductIDs.All, VendorOamTypes.All)
        { }
    }

    public class DomainSettingsAttribute : DeviceSettingsAttribute
    {
        public DomainSettingsAttribute(string name, OltProductIDs allowOltChips)
            : base(name, allowOltChips, OnuProductIDs.All, VendorOamTypes.All)
        { }
    }

    public class DestSettingsAttribute : DeviceSettingsAttribute
    {
        public DestSettingsAttribute(string name, OltProductIDs allowOltChips)
            : base(name, allowOltChips, OnuProductIDs.All, VendorOamTypes.All)
        { }
    }

    public class OnuSettingsAttribute : DeviceSettingsAttribute
    {
        public OnuSettingsAttribute(string name, OltProductIDs allowOltChips, OnuProductIDs allowOnuChips, VendorOamTypes allowVendorOam)
            : base(name, allowOltChips, allowOnuChips, allowVendorOam)
        { }

        /// <summary>
        /// When no OAM set is given, only the Ixnedex set is allowed.
        /// </summary>
        public OnuSettingsAttribute(string name, OltProductIDs allowOltChips, OnuProductIDs allowOnuChips)
            : this(name, allowOltChips, allowOnuChips, VendorOamTypes.Ixnedex)
        { }
    }

    public class OltLinkSettingsAttribute : DeviceSettingsAttribute
    {
        /// <summary>
        /// Adds the 0x80000 ONU product bit to all ONU products.
        /// </summary>
        public OltLinkSettingsAttribute(string name, OltProductIDs allowOltChips)
            : base(name, allowOltChips, OnuProductIDs.All | (OnuProductIDs)0x80000, VendorOamTypes.All)
        { }
    }

    public class OnuLinkSettingsAttribute : DeviceSettingsAttribute
    {
        public OnuLinkSettingsAttribute(string name, OltProductIDs allowOltChips, OnuProductIDs allowOnuChips, VendorOamTypes allowVendorOam)
            : base(name, allowOltChips, allowOnuChips, allowVendorOam)
        { }

        /// <summary>
        /// When no OAM set is given, only the Ixnedex set is allowed.
        /// </summary>
        public OnuLinkSettingsAttribute(string name, OltProductIDs allowOltChips, OnuProductIDs allowOnuChips)
            : this(name, allowOltChips, allowOnuChips, VendorOamTypes.Ixnedex)
        { }
    }

    public class OltPortSettingsAttribute : DevicePortSettingsAttribute
    {
        public OltPortSettingsAttribute(string name, OltProductIDs allowOltChips, DevicePortTypes allowPortTypes)
            : base(name, allowOltChips, OnuProductIDs.All, allowPortTypes, VendorOamTypes.All)
        { }
    }

    public class OnuPortSettingsAttribute : DevicePortSettingsAttribute
    {
        public OnuPortSettingsAttribute(string name, OltProductIDs allowOltChips, OnuProductIDs allowOnuChips,
            DevicePortTypes allowPortTypes, VendorOamTypes allowVendorOam)
            : base(name, allowOltChips, allowOnuChips, allowPortTypes, allowVendorOam)
        { }

        /// <summary>
        /// When no OAM set is given, only the Ixnedex set is allowed.
        /// </summary>
        public OnuPortSettingsAttribute(string name, OltProductIDs allowOltChips, 
            OnuProductIDs allowOnuChips, DevicePortTypes allowPortTypes)
            : this(name, allowOltChips, allowOnuChips, allowPortTypes, VendorOamTypes.Ixnedex)
        { }
    }

    /// <summary>
    /// Static, so each flag is one setting shared by every template in the process.
    /// </summary>
    public static class TemplateSettings
    {
        // if the OLT has no API for forcing the ONU type, the user can use
        // these booleans to force it themselves
        public static bool ForceTelbezoModeOnu { get; set; }
        public static bool ForceKtModeOnu { get; set; }
        public static bool ForceVelbenexModeOnu { get; set; }
        public static bool ForceLorretorModeOnu { get; set; }

        static TemplateSettings()
        {
            ForceTelbezoModeOnu = false;
            ForceKtModeOnu = false;
            ForceVelbenexModeOnu = false;
            ForceLorretorModeOnu = false;
        }
    };

    #endregion
}
