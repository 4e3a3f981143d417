/*
 * Holds the get-default-OAM-rate reply. Its MinRate, MaxRate and OamTimeout values live in the
 * response base, and the wire format and length come entirely from that base. Clone and
 * ToSetRequest each copy those three values into a new object; ToSetRequest does so, so that a
 * configuration that has been read can be turned straight into a set request.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    public class GetDefaultOamRateResponse : GetDefaultOamRateResponseBase, IMessageResponse, ICloneable, IEquatable<GetDefaultOamRateResponse>
    {
        public GetDefaultOamRateResponse ()
            : base()
        {
        }

        ushort IMessagePart.MessageID
        {
            get
            {
                return 0;
            }
        }

        public bool Equals(GetDefaultOamRateResponse other)
        {
            if (other == null)
            {
                return false;
            }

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
            int length = base.GetByteLength();

            return length;
        }

        /// <summary>
        /// The three values are bytes and so are copied by value, which leaves the clone
        /// independent of this response.
        /// </summary>
        public new GetDefaultOamRateResponse Clone()
        {
            var clone = new GetDefaultOamRateResponse ();
            clone.MinRate = MinRate;

            clone.MaxRate = MaxRate;

            clone.OamTimeout = OamTimeout;

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Field-for-field copy: a response with MinRate 1, MaxRate 10 and OamTimeout 3 yields a
        /// set request with the same three values.
        /// </summary>
        public SetDefaultOamRateRequest ToSetRequest ()
        {
            var request = new SetDefaultOamRateRequest ();
            request.MinRate = MinRate;

            request.MaxRate = MaxRate;

            request.OamTimeout = OamTimeout;

            return request;
        }
    }
}
