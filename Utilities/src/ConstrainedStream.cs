using System;
using System.IO;

namespace Utilities
{
    /// <summary>
    /// A read-only window of a given length over another stream, starting at its current
    /// position: a reader made over it cannot read past the declared length of a block.
    /// Reading it advances the underlying stream.
    /// </summary>
    public class ConstrainedStream : Stream
    {
        private readonly Stream baseStream;
        private readonly long length;
        private long position;

        public ConstrainedStream(Stream baseStream, long length)
        {
            if (baseStream == null) throw new ArgumentNullException("baseStream");
            this.baseStream = baseStream;
            this.length = length;
        }

        public override bool CanRead { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return false; } }
        public override long Length { get { return length; } }

        public override long Position
        {
            get { return position; }
            set { throw new NotSupportedException(); }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            long remaining = length - position;
            if (remaining <= 0) return 0;
            if (count > remaining) count = (int)remaining;
            int read = baseStream.Read(buffer, offset, count);
            position += read;
            return read;
        }

        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            throw new NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }
    }
}
