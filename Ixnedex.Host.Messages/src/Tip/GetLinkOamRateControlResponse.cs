/*
 * Holds the reply to message 153 and adds a typed Equals, deep cloning and conversion to a set
 * request. Packing, unpacking, byte length and equality are handled by the base class, which these
 * overrides call unchanged.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetLinkOamRateControlResponse : 
        GetLinkOamRateControlResponseBase, 
        IMessageResponse,
        IMessagePart,
        ICloneable,
        IEquatable<GetLinkOamRateControlResponse>
    {

        public GetLinkOamRateControlResponse()
            : base()
        {
        }

        /// <summary>
        /// Matches the request class and the descriptor, so the request and its reply carry the
        /// same message ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 153; } }

        #region Equatable

        public bool Equals(GetLinkOamRateControlResponse other)
        {
            if ((object)other == null)
                return false;
            return base.Equals(other);
        }

        #endregion Equatable

        #region Packable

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
            int length = 0;

            length += base.GetByteLength();

            return length;
        }

        #endregion Packable

        #region ICloneable

        /// <summary>
        /// Creates an deep copy of this instance.
        /// </summary>
        public new GetLinkOamRateControlResponse Clone()
        {
            // Link is cloned, and MaxRate and MinRate are bytes copied by value, so editing the
            // copy leaves this instance unchanged.
            GetLinkOamRateControlResponse clone = new GetLinkOamRateControlResponse();
            clone.Link = Link.Clone();
            clone.MaxRate = MaxRate;
            clone.MinRate = MinRate;
            return clone;
        }

        /// <summary>
        /// Creates an deep copy of this instance.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable

        #region Converter Methods

        /// <summary>
        /// The descriptor's response converter reaches this method. It carries Link and both rates
        /// into the set request, so a read-modify-write round trip needs no manual copying.
        /// </summary>
        public SetLinkOamRateControlRequest ToSetRequest()
        {
            SetLinkOamRateControlRequest found = new SetLinkOamRateControlRequest();
            //Copy ID fields
            found.Link = Link.Clone();
            //Copy non-ID fields that exist in both
            found.MaxRate = MaxRate;
            found.MinRate = MinRate;
            return found;
        }

        #endregion Converter Methods

    }
}
