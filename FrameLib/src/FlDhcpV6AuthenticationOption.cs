using Utilities;
using System.Linq;

namespace FrameLib
{
    public class FlDhcpV6AuthenticationOption : FlDhcpV6OptionBase
    {
        #region fields

        private byte[] replayDetectionInformation;

        #endregion fields

        #region properties

        public byte Protocol { get; set; }

        public byte Algorithm { get; set; }

        public byte ReplayDetectionMethod { get; set; }

        public byte[] ReplayDetectionInformation
        {
            get
            {
                return this.replayDetectionInformation;
            }
            set
            {
                // Exactly 8 bytes are required; null or any other length throws, including in the
                // constructor.
                if (value == null || value.Length != 8)
                {
                    throw new System.InvalidOperationException(
                        "Length of replay detection information must be 8 bytes");
                }

                this.replayDetectionInformation = value;
            }
        }

        public System.Collections.Generic.List<byte> AuthenticationInformation { get; private set; }

        #endregion properties

        #region constructors

        public FlDhcpV6AuthenticationOption()
            : this(0, 0, 0, new byte[8], new byte[0])
        {
        }

        public FlDhcpV6AuthenticationOption(byte protocol, byte algorithm, byte replayDetectionMethod,
            byte[] replayDetectionInformation, byte[] authenticationInformation)
        {
            OptionCode = FlDhcpV6OptCodes.Authentication;
            Protocol = protocol;
            Algorithm = algorithm;
            ReplayDetectionMethod = replayDetectionMethod;
            ReplayDetectionInformation = replayDetectionInformation;
            AuthenticationInformation = new System.Collections.Generic.List<byte>();
            AuthenticationInformation.AddRange(authenticationInformation);
            // The length is set straight away, so a new option packs correctly without a separate
            // call.
            FillDynamicFields();
        }

        public FlDhcpV6AuthenticationOption(System.IO.BinaryReader b)
            : this()
        {
            Unpack(b);
        }

        #endregion constructors

        #region functions

        public override void Pack(System.IO.BinaryWriter b)
        {
            base.Pack(b);
            b.Write(Protocol);
            b.Write(Algorithm);
            b.Write(ReplayDetectionMethod);
            b.Write(ReplayDetectionInformation);
            b.Write(AuthenticationInformation.ToArray());
        }

        public override void Unpack(System.IO.BinaryReader b)
        {
            // Cleared first so that unpacking twice does not append to the old data.
            AuthenticationInformation.Clear();
            base.Unpack(b);

            // 11 fixed bytes: protocol, algorithm and method (3) plus the 8 replay bytes; anything
            // shorter cannot be parsed.
            if (OptionLength < 11)
            {
                throw new System.InvalidOperationException(
                    "Option length is short so we cannot unpack ( < 11 bytes )");
            }

            Protocol = b.ReadByte();
            Algorithm = b.ReadByte();
            ReplayDetectionMethod = b.ReadByte();
            ReplayDetectionInformation = b.ReadBytes(8);
            // The rest of the option is authentication data; for example, a length of 27 leaves 16
            // bytes.
            AuthenticationInformation.AddRange(b.ReadBytes(OptionLength - 11));
        }

        public override void FillDynamicFields()
        {
            // For example, 5 bytes of authentication data gives an option length of 16.
            OptionLength = (ushort)(11 + AuthenticationInformation.Count);
        }

        #endregion functions
    }
}
