namespace PcHostGui.Templates.Dest_Templates
{
    /// <summary>
    /// Base template for the settings that belong to a destination.
    /// </summary>
    public abstract class DestSettingsTemplate : DeviceTemplate
    {
        #region Properties

        /// <summary>
        /// The parent must be a DestTemplate, or this cast throws.
        /// </summary>
        public DestTemplate Dest { get { return (DestTemplate)Parent; } }

        public override FirstClassDeviceTemplate FirstClassDevice { get { return Dest; } }

        /// <summary>
        /// Whether the setting is applied when a new destination is first created
        /// (OltDomainManager.ApplyDestSetInitialOnly); only those that say so are.
        /// </summary>
        public virtual bool PresentInInitialCreation { get { return false; } }

        #endregion

        #region Constructors

        public DestSettingsTemplate()
        { }

        #endregion
    }
}
