namespace PcHostGui.Templates.Common_Templates
{
    /// <summary>
    /// Base template for the settings that belong to an OLT or ONU port; the port's own
    /// first-class device (OLT or ONU) is the one these settings talk through.
    /// </summary>
    public abstract class PortSettingsTemplate : DeviceTemplate
    {
        #region Properties

        /// <summary>
        /// The parent must be a PortTemplate, or this cast throws.
        /// </summary>
        public PortTemplate Port { get { return (PortTemplate)Parent; } }

        public override FirstClassDeviceTemplate FirstClassDevice { get { return Port.FirstClassDevice; } }

        public ushort PortNum { get { return Port.PortNum; } }

        #endregion

        #region Constructors

        public PortSettingsTemplate()
        { }

        #endregion
    }
}
