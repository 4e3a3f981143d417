/*
 * Adds a typed SendResult to the Set request. It casts the framework's request and response back
 * to the Set message types and, on success, requires the response to name the request's Target.
 */
using System;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed partial class SetOpticalMonitoringControlRequest
    {
        public sealed class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Checked only when IsSuccess holds; a differing Target throws
                // IDFieldMismatchException from the constructor.
                if (IsSuccess && !this.Request.Target.Equals(this.Response.Target)) throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", this.Request.Target, this.Response.Target));
            }

            public new SetOpticalMonitoringControlRequest Request
            {
                get { return (SetOpticalMonitoringControlRequest)base.Request; }
            }

            public new SetOpticalMonitoringControlResponse Response
            {
                get { return (SetOpticalMonitoringControlResponse)base.Response; }
            }
        }
    }
}
