namespace Ixnedex.Host.HostLibs
{
    /// <summary>
    /// Extension methods for TftpDeviceType
    /// </summary>
    public static class TftpDeviceTypeExtensions
    {
        /// <summary>
        /// Returns true if the type is an OLT (TftpDeviceType.Olt), otherwise false.
        /// </summary>
        public static bool IsOlt(this TftpDeviceType type)
        {
            return type == TftpDeviceType.Olt;
        }

        /// <summary>
        /// Returns true if the type is an ONU (any TftpDeviceType other than OLT)
        /// </summary>
        public static bool IsOnu(this TftpDeviceType type)
        {
            return !type.IsOlt();
        }
    }

}
