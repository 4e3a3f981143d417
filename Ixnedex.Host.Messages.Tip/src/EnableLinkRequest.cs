/*
 * Builds a request that names one logical link by MAC address, with only that address as its
 * payload. After Target is set, a Send overload passes the request and a new EnableLinkResponse to
 * the link. SendResult then checks that a successful reply echoes the same address. Equality,
 * cloning and byte length depend on Target alone.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    public sealed class EnableLinkRequest : PackableBase, IMessageRequest, IEquatable<EnableLinkRequest>
    {
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Failed exchanges pass through unchecked. A successful reply with a different address
            /// throws IDFieldMismatchException, so the caller never receives a mismatched result.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base(result)
            {
                if (IsSuccess == true)
                {
                    if (!Request.Target.Equals(Response.Target))
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Target value was {0}, is now {1}",
                        Request.Target, Response.Target));
                }
            }

            /// <summary>
            /// The cast holds because Send always hands this request object to the link.
            /// </summary>
            public new EnableLinkRequest Request
            {
                get { return (EnableLinkRequest)base.Request; }
            }

            public new EnableLinkResponse Response
            {
                get { return (EnableLinkResponse)base.Response; }
            }
        }

        /// <summary>
        /// Never null: the constructor seeds a default address and the setter refuses null, so
        /// later members dereference it freely.
        /// </summary>
        private MacAddress target;


        public EnableLinkRequest()
        {
            target = new MacAddress();
        }

        /// <summary>
        /// The parameterless constructor runs first and seeds a default; the Target setter then
        /// replaces it and rejects null.
        /// </summary>
        public EnableLinkRequest(MacAddress target)
            : this()
        {
            Target = target;
        }


        public MacAddress Target
        {
            get
            {
                return target;
            }
            set
            {
                if (value == null) throw new ArgumentNullException();
                target = value;
            }
        }


        ushort IMessagePart.MessageID
        {
            get
            {
                return 385;
            }
        }


        #region Send(...) Methods
        public SendResult Send(OltCommunication olt)
        {
            // Each send gets its own new response object to fill.
            return (new SendResult(olt.Send(this, new EnableLinkResponse())));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return (new SendResult(olt.Send(this, new EnableLinkResponse(), timeout)));
        }

        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            return (new SendResult(olt.Send(this, new EnableLinkResponse(), timeoutMs)));
        }
        #endregion Send(...) Methods


        #region IEquatable<EnableLinkRequest> Members

        public bool Equals(EnableLinkRequest other)
        {
            if (other == null) return false;
            return Target.Equals(other.Target);
        }

        #endregion IEquatable<EnableLinkRequest> Members


        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads into the existing address object, so the input must follow the layout Pack
            // writes.
            Target.Unpack(reader);
        }

        #endregion IPackable Members


        #region IHasByteLength Members

        public int GetByteLength()
        {
            int result = 0;
            // A fixed count that does not ask Target. It must stay equal to what MacAddress.Pack
            // writes, or sizing based on it will be wrong.
            result += 6;
            return result;
        }

        #endregion IHasByteLength Members


        public EnableLinkRequest Clone()
        {
            EnableLinkRequest result = new EnableLinkRequest();
            // Assigns a cloned address so the two requests do not share one Target object.
            result.Target = this.Target.Clone();
            return result;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion ICloneable Members
    }
}
