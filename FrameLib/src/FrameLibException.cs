using System;

namespace FrameLib
{
    /// <summary>
    /// Raised when bytes cannot be parsed as the layer being read. It is an ApplicationException, so
    /// the frame parsers catch it, rewind and leave the bytes to the trailer.
    /// </summary>
    public class FrameLibException : ApplicationException
    {
        public FrameLibException(string message)
            : base(message)
        {
        }
    }
}
