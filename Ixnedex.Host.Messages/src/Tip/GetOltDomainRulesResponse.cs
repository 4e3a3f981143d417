/*
 * Holds the reply to message 402 (domain ID, flags and three lists) and turns it into a Set or
 * Delete request. Serialization and equality come from the base type. This class adds the message
 * ID, cloning and the two conversions.
 */
using System;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetOltDomainRulesResponse : GetOltDomainRulesResponseBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOltDomainRulesResponse>
    {

        public GetOltDomainRulesResponse()
        {
        }

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get { return 402; }
        }

        #endregion IMessagePart Members

        public bool Equals(GetOltDomainRulesResponse other)
        {
            if (other == null)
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

        override public int GetByteLength()
        {
            int ret = base.GetByteLength();

            return ret;
        }

        /// <summary>
        /// The lists are cloned rather than shared, so changing the copy's rules leaves this
        /// response's lists intact. DomainId and Flags are assigned directly.
        /// </summary>
        public GetOltDomainRulesResponse Clone()
        {
            GetOltDomainRulesResponse ret = new GetOltDomainRulesResponse();


            ret.DomainId = DomainId;
            ret.Flags = Flags;
            ret.DownstreamRules = DownstreamRules.Clone();
            ret.UpstreamRules = UpstreamRules.Clone();
            ret.MulticastLinks = MulticastLinks.Clone();

            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Builds a Set request with the same domain, flags and lists as this response. The lists
        /// are cloned so the request can be edited before sending without altering the response.
        /// ToDeleteRequest below copies in the same way.
        /// </summary>
        public SetOltDomainRulesRequest ToSetRequest()
        {
            SetOltDomainRulesRequest ret = new SetOltDomainRulesRequest();


            ret.DomainId = DomainId;
            ret.Flags = Flags;
            ret.DownstreamRules = DownstreamRules.Clone();
            ret.UpstreamRules = UpstreamRules.Clone();
            ret.MulticastLinks = MulticastLinks.Clone();

            return ret;
        }

        public DeleteOltDomainRulesRequest ToDeleteRequest()
        {
            DeleteOltDomainRulesRequest ret = new DeleteOltDomainRulesRequest();


            ret.DomainId = DomainId;
            ret.Flags = Flags;
            ret.DownstreamRules = DownstreamRules.Clone();
            ret.UpstreamRules = UpstreamRules.Clone();
            ret.MulticastLinks = MulticastLinks.Clone();

            return ret;
        }
    }
}
