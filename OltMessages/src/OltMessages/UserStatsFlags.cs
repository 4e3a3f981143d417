namespace OltMessages
{
    using System;

    [Flags]
    public enum UserStatsFlags : byte
    {
        /// <summary>
        /// None is the default value, and Reset is the only bit defined in this flags byte.
        /// </summary>
        None  = 0x00, 

        /// <summary>
        /// Set the bit to reset the user stats.
        /// </summary>
        Reset = 0x01   
    }
}
