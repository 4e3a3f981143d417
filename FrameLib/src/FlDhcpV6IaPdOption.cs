namespace FrameLib
{
    public class FlDhcpV6IaPdOption : FlDhcpV6IaOptionBase
    {
        #region constructors

        public FlDhcpV6IaPdOption()
            : this(0, 0, 0)
        {
        }

        /// <summary>
        /// T1 and T2 are stored exactly as given; the default constructor sets them to zero.
        /// </summary>
        public FlDhcpV6IaPdOption(uint newId, uint t1, uint t2)
        {
            OptionCode = FlDhcpV6OptCodes.IaPd;
            IaId = newId;
            T1 = t1;
            T2 = t2;
        }

        public FlDhcpV6IaPdOption(System.IO.BinaryReader b)
            : this()
        {
            Unpack(b);
        }
        #endregion constructors
    }
}
