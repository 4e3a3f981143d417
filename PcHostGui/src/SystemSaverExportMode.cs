namespace PcHostGui
{
    /// <summary>
    /// Possible options to use when exporting. This is used with the ISaveToSystem and
    /// IExportable interfaces.
    /// </summary>
    public enum SystemSaverExportMode
    {

        /// <summary>
        /// Reverts everything in the system to what it was when we imported/exported, then
        /// makes these changes the new Default for whatever we're currently exporting
        /// </summary>
        RevertAllSaveAll,

        /// <summary>
        /// Reverts any items that have changed since import time to what they were when
        /// we imported/exported, makes these changes the new Default, then exports.
        /// </summary>
        RevertDirtySaveAll,

        /// <summary>
        /// Reverts any items within our Dirty List to what they were when we imported/exported
        /// then makes these changes the new Default for whatever we're currently importing.
        /// </summary>
        RevertNoneSaveChanged



    };

}
