/*
 * Models a DHCPv6 option that has no body: it sets its code and a zero length, and its Pack,
 * Unpack and FillDynamicFields add nothing to what the base option does.
 */
using System.IO;
using System.Xml.Serialization;
using Utilities;

namespace FrameLib
{
    public class FlDhcpV6ReconfigureAcceptOption : FlDhcpV6OptionBase
    {
        public FlDhcpV6ReconfigureAcceptOption() : base()
        {
            this.OptionCode = FlDhcpV6OptCodes.ReconfigureAccept;
            // A zero length means the base option fields are the whole option on the wire.
            this.OptionLength = 0;
        }

        public FlDhcpV6ReconfigureAcceptOption(BinaryReader b) : this()
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
        }

        public override void FillDynamicFields()
        {
            return;
        }
    }
}
