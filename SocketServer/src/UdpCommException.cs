/*
 * Declares an ApplicationException subclass offering the empty, message, and
 * message-plus-inner-exception constructors.
 */
namespace SocketServer
{
    using System;

    public class UdpCommException : ApplicationException
    {
        public UdpCommException()
        {
        }

        public UdpCommException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Passes the causing exception to the base so it is kept as InnerException.
        /// </summary>
        public UdpCommException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
