namespace FrameLib
{
    using System;
    using System.IO;
    using Utilities;

    public class FlDhcpV6IaNaOption : FlDhcpV6IaOptionBase
    {
        public FlDhcpV6IaNaOption() : this(0, 0, 0)
        {
        }

        /// <summary>
        /// Sets the option code before the identity and timers; nested options start empty.
        /// </summary>
        public FlDhcpV6IaNaOption(UInt32 newId, UInt32 t1, UInt32 t2)
        {
            this.OptionCode = FlDhcpV6OptCodes.IaNa;
            this.IaId = newId;
            this.T1 = t1;
            this.T2 = t2;
        }

        public FlDhcpV6IaNaOption(BinaryReader b) : this()
        {
            this.Unpack(b);
        }
    }
}
