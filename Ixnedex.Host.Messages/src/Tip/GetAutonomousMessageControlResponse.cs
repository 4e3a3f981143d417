/*
 * Reply to message 12. It inherits the two autonomous-report flags, their wire format and their
 * equality from GetAutonomousMessageControlResponseBase. On top of that it adds the message ID, a
 * clone that copies both flags, and ToSetRequest, which turns the received flags into a Set
 * request.
 */
using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetAutonomousMessageControlResponse : GetAutonomousMessageControlResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetAutonomousMessageControlResponse>
    {
        public GetAutonomousMessageControlResponse()
        {
        }

        /// <summary>
        /// Must equal the request's 12.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 12; } }
        public bool Equals(GetAutonomousMessageControlResponse other)
        {
            if(other == null)
                return false;

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            return base.GetByteLength();
        }

        /// <summary>
        /// Copies both flags into a new response. Because the flags start false, PropertyChanged
        /// fires on the copy only for flags that are true.
        /// </summary>
        public GetAutonomousMessageControlResponse Clone()
        {
            var returnValue = new GetAutonomousMessageControlResponse();

            returnValue.AutoReportAlarms = this.AutoReportAlarms;
            returnValue.AutoReportDiscoveries = this.AutoReportDiscoveries;

            return returnValue;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Example: a reply with alarms true and discoveries false yields a Set request with alarms
        /// true and discoveries false.
        /// </summary>
        public SetAutonomousMessageControlRequest ToSetRequest()
        {
            var returnValue = new SetAutonomousMessageControlRequest();

            returnValue.AutoReportAlarms = this.AutoReportAlarms;
            returnValue.AutoReportDiscoveries = this.AutoReportDiscoveries;

            return returnValue;
        }
    }
}
