using System.IO;
using System.Text;

namespace FrameLib
{
    /// <summary>
    /// Status Code option: a 2-byte status code followed by a UTF-8 status message.
    /// </summary>
    public class FlDhcpV6StatusCodeOption : FlDhcpV6OptionBase
    {
        private byte[] message;

        public FlDhcpV6StatusCodes StatusCode { get; set; }

        public string StatusMessage
        {
            get { return Encoding.UTF8.GetString(message); }
            set
            {
                message = Encoding.UTF8.GetBytes(value);
                // Setting the message keeps the length in step: the code plus the message bytes.
                OptionLength = (ushort)(2 + message.Length);
            }
        }

        public FlDhcpV6StatusCodeOption(FlDhcpV6StatusCodes statusCode)
            : this(statusCode, "")
        {
        }

        public FlDhcpV6StatusCodeOption(FlDhcpV6StatusCodes statusCode, string statusMessage)
        {
            OptionCode = FlDhcpV6OptCodes.StatusCode;
            StatusCode = statusCode;
            StatusMessage = statusMessage;
        }

        public FlDhcpV6StatusCodeOption(BinaryReader b)
            : this(FlDhcpV6StatusCodes.Success)
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write((ushort)StatusCode);
            b.Write(message);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            StatusCode = (FlDhcpV6StatusCodes)b.ReadUInt16();
            message = b.ReadBytes(OptionLength - 2);
        }

        public override void FillDynamicFields()
        {
            OptionLength = (ushort)(2 + message.Length);
        }
    }
}
