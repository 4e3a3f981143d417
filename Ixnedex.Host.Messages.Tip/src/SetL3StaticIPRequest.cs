/*
 * Builds the request that sets a static L3 IP address and VLAN value for a target MAC, with binary
 * packing, value equality, deep cloning and a helper that produces the matching delete request.
 * Send passes the request and a new empty response to the OLT connection and wraps the outcome in
 * SendResult, which checks that the response's Target matches the request's Target.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed partial class SetL3StaticIPRequest
    {
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result)
            {
                // Only successful exchanges are checked. When the two targets differ, the
                // constructor throws IDFieldMismatchException, so no result with mismatched IDs is
                // ever returned.
                if (IsSuccess && !Request.Target.Equals(Response.Target)) throw new IDFieldMismatchException(String.Format("ID field mismatch! Target value was {0}, is now {1}", Request.Target, Response.Target));
            }
            /// <summary>
            /// These casts rely on the wrapped result holding the objects that the Send overloads
            /// passed to olt.Send.
            /// </summary>
            public new SetL3StaticIPRequest Request
            {
                get { return (SetL3StaticIPRequest)base.Request; }
            }
            public new SetL3StaticIPResponse Response
            {
                get { return (SetL3StaticIPResponse)base.Response; }
            }
        }
    }

    public sealed partial class SetL3StaticIPRequest : PackableBase, IMessageRequest, ICloneable, IEquatable<SetL3StaticIPRequest>
    {
        /// <summary>
        /// The constructors fill all three fields and the setters reject null, so Pack, Equals and
        /// Clone dereference Target and Ip without checks.
        /// </summary>
        private MacAddress target;
        private IpAddress ip;
        private ushort vid;
        public SetL3StaticIPRequest()
        {
            target = new MacAddress();
            ip = new IpAddress();
            vid = 0;
        }
        /// <summary>
        /// Chains to the default constructor first, then assigns through the setters, so a null
        /// target or ip throws ArgumentNullException.
        /// </summary>
        public SetL3StaticIPRequest(MacAddress target, IpAddress ip, ushort vid) : this() {
            Target = target;
            Ip = ip;
            Vid = vid;
        }
        public MacAddress Target
        {
            get { return target; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                target = value;
            }
        }
        public IpAddress Ip
        {
            get { return ip; }
            set
            {
                if (value == null) throw new ArgumentNullException();
                ip = value;
            }
        }
        public ushort Vid
        {
            get { return vid; }
            set { vid = value; }
        }
        ushort IMessagePart.MessageID { get { return 0x00AC; } }
        public SetL3StaticIPRequest.SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            return new SetL3StaticIPRequest.SendResult(olt.Send(this, new SetL3StaticIPResponse()));
        }
        public SetL3StaticIPRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            return new SetL3StaticIPRequest.SendResult(olt.Send(this, new SetL3StaticIPResponse(), timeout));
        }
        public SetL3StaticIPRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            return new SetL3StaticIPRequest.SendResult(olt.Send(this, new SetL3StaticIPResponse(), timeoutMs));
        }

        public bool Equals(SetL3StaticIPRequest other)
        {
            if (other == null) return false;
            // Ip is compared through object.Equals, so the runtime override in IpAddress decides
            // whether two addresses are equal.
            return Target.Equals(other.Target) && ((object)Ip).Equals((object)other.Ip) && Vid.Equals(other.Vid);
        }

        public override void Pack(BinaryWriter writer)
        {
		    // Target, then Ip, then Vid; Unpack and GetByteLength follow the same order.
		    // BinaryWriter writes Vid as two little-endian bytes.
		    Target.Pack(writer);
		    Ip.Pack(writer);
		    writer.Write(Vid);
        }
        public override void Unpack(BinaryReader reader)
        {
		    // Reads into the existing Target and Ip objects instead of replacing them.
		    Target.Unpack(reader);
		    Ip.Unpack(reader);
		    Vid = reader.ReadUInt16();
        }
        public int GetByteLength() {
            int retVal = 0;
            // 6 bytes for Target, 4 for Ip and 2 for Vid, 12 in total; this count is kept in step
            // with Pack by hand.
            retVal += 6;
            retVal += 4;
            retVal += 2;
            return retVal;
        }
        public SetL3StaticIPRequest Clone()
        {
            SetL3StaticIPRequest retVal = new SetL3StaticIPRequest();
            // Target and Ip are cloned so the copy shares no mutable object with the original.
            retVal.Target = (MacAddress)Target.Clone();
            retVal.Ip = (IpAddress)Ip.Clone();
            retVal.Vid = Vid;
            return retVal;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Creates a matching delete request that restores the network back to its
        /// original state.
        /// </summary>
        public DeleteL3StaticIPRequest ToDeleteRequest()
        {
            // Clones the reference fields, so later changes to this request do not affect the
            // delete request.
            DeleteL3StaticIPRequest retVal = new DeleteL3StaticIPRequest();
            retVal.Target = (MacAddress)Target.Clone();
            retVal.Ip = (IpAddress)Ip.Clone();
            retVal.Vid = Vid;
            return retVal;
        }
    }
}
