namespace FrameLib
{
    //http://www.networksorcery.com/enp/protocol/ip/option005.htm

    /// <summary>
    /// Router alert values
    /// </summary>
    public enum RouterAlert : ushort
    {
        /// <summary>
        /// Mld is zero, the same value as FlRouterAlert.Examine.
        /// </summary>
        Mld = 0,
        Rsvp = 1,
        ActiveNetworks = 2,
    };
}
