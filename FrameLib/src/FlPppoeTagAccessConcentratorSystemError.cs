using System.IO;
using System.Text;

namespace FrameLib
{
    /// <summary>
    /// AC-System-Error tag: an error text (UTF-8) from the access concentrator, like
    /// FlPppoeTagServiceNameError.
    /// </summary>
    public class FlPppoeTagAccessConcentratorSystemError : FlPppoeTag
    {
        public string Error
        {
            get
            {
                char[] buff = new char[error.Length];
                var decoder = Encoding.UTF8.GetDecoder();
                int count = decoder.GetChars(error, 0, error.Length, buff, 0);
                return new string(buff, 0, count);
            }
            set
            {
                error = Encoding.UTF8.GetBytes(value.ToCharArray());
                Length = (ushort)error.Length;
            }
        }

        private byte[] error = new byte[0];

        public FlPppoeTagAccessConcentratorSystemError()
            : this("") { }

        public FlPppoeTagAccessConcentratorSystemError(string error)
            : base(FlPppoeTagType.AccessConcentratorSystemError, 0)
        {
            Error = error;
        }

        public FlPppoeTagAccessConcentratorSystemError(BinaryReader b)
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
