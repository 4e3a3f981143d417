namespace PcHostGui.Templates.Link_Templates
{
    /// <summary>
    /// Base template for the settings that belong to a link.
    /// </summary>
    public abstract class LinkSettingsTemplate : DeviceTemplate
    {
        #region Properties

        /// <summary>
        /// The parent must be a LinkTemplate, or this cast throws.
        /// </summary>
        public LinkTemplate Link { get { return (LinkTemplate)Parent; } }

        public override FirstClassDeviceTemplate FirstClassDevice { get { return Link; } }

        #endregion

        #region Constructors

        public LinkSettingsTemplate()
        { }

        #endregion
    }
}
