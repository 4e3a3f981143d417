/*
 * Settings that live under an ONU. Onu casts Parent, so these settings follow the connection of
 * that ONU; with no parent, Onu and FirstClassDevice are null.
 */
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates.ONU_Templates
{
    public abstract class OnuSettingsTemplate : DeviceTemplate
    {
        #region Properties

        public OnuTemplate Onu { get { return (OnuTemplate)Parent; } }

        public override FirstClassDeviceTemplate FirstClassDevice { get { return Onu; } }

        #endregion

        #region Constructors

        public OnuSettingsTemplate(string pName, OnuTemplate pParent)
            : base(pName, pParent)
        { }
        public OnuSettingsTemplate()
        { }

        #endregion
    }
}
