namespace PcHostGui.Templates.OLT_Templates
{
    /// <summary>
    /// Base template for the settings that belong to an OLT (created by reflection from the
    /// OltTemplate's settings fields, Parent set afterwards).
    /// </summary>
    public abstract class OltSettingsTemplate : DeviceTemplate
    {
        #region Properties

        /// <summary>
        /// The parent must be an OltTemplate, or this cast throws.
        /// </summary>
        public OltTemplate Olt { get { return (OltTemplate)Parent; } }

        public override FirstClassDeviceTemplate FirstClassDevice { get { return Olt; } }

        #endregion

        #region Constructors

        public OltSettingsTemplate()
        { }

        #endregion
    }
}
