/*
 * Holds the reply to Get Key Exchange Timer: the base supplies Link and ExchangeFrequency. This
 * class adds the message number, equality, cloning and conversion into a Set request. Packing and
 * length come entirely from the base.
 */
namespace Ixnedex.Host.Messages.Version1
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using Ixnedex.Host.Messages.Version1.Structures;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    public class GetKeyExchangeTimerResponse : GetKeyExchangeTimerResponseBase, IMessageResponse, IEquatable<GetKeyExchangeTimerResponse>
    {
        public GetKeyExchangeTimerResponse() : base() {}

        #region IMessagePart methods

        UInt16 IMessagePart.MessageID
        {
            // 0x42 is 66, matching the request and the number the descriptor registers.
            get { return 0x42; }
        }

        #endregion

        #region IEquatable Members

        /// <summary>
        /// A null argument gives false; otherwise the base comparison decides.
        /// </summary>
        public bool Equals(GetKeyExchangeTimerResponse other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other);
        }

        #endregion

        #region Data Serialization Methods

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        #endregion

        #region IHasByteLength Members

        public override int GetByteLength()
        {
            Int32 byteLength = base.GetByteLength();
            return byteLength;
        }
        #endregion

        #region IResponse methods

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Copies both values: Link through Link.Clone() and ExchangeFrequency by value.
        /// </summary>
        public new GetKeyExchangeTimerResponse Clone()
        {
            GetKeyExchangeTimerResponse clone = new GetKeyExchangeTimerResponse();
            
            clone.Link = this.Link.Clone();
            clone.ExchangeFrequency = this.ExchangeFrequency;

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion ICloneable Members

        /// <summary>
        /// Turns a read result into a Set request with the same Link and ExchangeFrequency. The
        /// descriptor's ResponseConverters call this.
        /// </summary>
        public new SetKeyExchangeTimerRequest ToSetRequest()
        {
            SetKeyExchangeTimerRequest result =
                new SetKeyExchangeTimerRequest();

            result.Link = this.Link.Clone();
            result.ExchangeFrequency = this.ExchangeFrequency;

            return result;
        }
   }
}
