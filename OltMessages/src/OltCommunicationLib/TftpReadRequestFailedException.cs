/*
 * Thrown by a download when repeated read requests are all answered with errors.
 */
using System;

namespace OltCommunicationLib
{
    public class TftpReadRequestFailedException : ApplicationException
    {
        public TftpReadRequestFailedException() { }
    }
}
