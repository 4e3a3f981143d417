using System.IO;
using Utilities;
using System.Text;

namespace FrameLib
{
    /// <summary>
    /// PPPoE tag whose value is a UTF-8 string. Length always tracks the encoded byte count, not
    /// the character count.
    /// </summary>
    public class FlPppoeTagServiceNameError : FlPppoeTag
    {
        public string Error {
            get {
                // Sized by bytes, which is at least the character count for UTF-8. Only the
                // characters actually decoded are placed in the result.
                char[] buff = new char[error.Length];
                var decoder = Encoding.UTF8.GetDecoder();
                int count = decoder.GetChars(error, 0, error.Length, buff, 0);
                return new string(buff, 0, count);
            }
            set {
                error = Encoding.UTF8.GetBytes(value.ToCharArray());
                // For example, "é" encodes to 2 bytes, so Length becomes 2.
                Length = (ushort)error.Length;
            }
        }

        private byte[] error = new byte[0];

        public FlPppoeTagServiceNameError()
            : this("") { }

        public FlPppoeTagServiceNameError(string error)
            : base(FlPppoeTagType.ServiceNameError, 0)
        {
            Error = error;
        }

        public FlPppoeTagServiceNameError(BinaryReader b)
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(error);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            // Reads exactly the tag length that the base header parsed, and the string is decoded
            // from these bytes on demand.
            error = b.ReadBytes(Length);
        }
    }

    /// <summary>
    /// Same layout as the service-name error tag, but with the generic error tag type.
    /// </summary>
    public class FlPppoeTagGenericError : FlPppoeTag
    {
        public string Error {
            get {
                char[] buff = new char[error.Length];
                var decoder = Encoding.UTF8.GetDecoder();
                int count = decoder.GetChars(error, 0, error.Length, buff, 0);
                return new string(buff, 0, count);
            }
            set {
                error = Encoding.UTF8.GetBytes(value.ToCharArray());
                Length = (ushort)error.Length;
            }
        }

        private byte[] error = new byte[0];

        public FlPppoeTagGenericError()
            : this("") { }

        public FlPppoeTagGenericError(string error)
            : base(FlPppoeTagType.GenericError, 0)
        {
            Error = error;
        }

        public FlPppoeTagGenericError(BinaryReader b)
        {
            Unpack(b);
        }

        public override void Pack(BinaryWriter b)
        {
            base.Pack(b);
            b.Write(error);
        }

        public override void Unpack(BinaryReader b)
        {
            base.Unpack(b);
            error = b.ReadBytes(Length);
        }
    }
}
