using System.IO;

namespace FrameLib
{
    /// <summary>
    /// Preference option: a server's one-byte preference value, used by clients to pick a server.
    /// </summary>
    public class FlDhcpV6PreferenceOption : FlDhcpV6OptionBase
    {
        public byte Preference { get; set; }

        public FlDhcpV6PreferenceOption()
        {
            OptionCode = FlDhcpV6OptCodes.Preference;
            OptionLength = 1;
        }

        public FlDhcpV6PreferenceOption(BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(Preference);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            Preference = b.ReadByte();
        }

        public override void FillDynamicFields()
        {
            OptionLength = 1;
        }
    }
}
