using System;
using System.IO;
using System.Xml.Serialization;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///     A response to a
    ///     <see cref="GetTelbezoKeyExchangeTimerLegacyRequest" />
    /// </summary>
    /// <remarks />
    public class GetTelbezoKeyExchangeTimerLegacyResponse : GetTelbezoKeyExchangeTimerLegacyResponseBase, IMessageResponse, IMessagePart,
                                                         IEquatable<GetTelbezoKeyExchangeTimerLegacyResponse>
    {
        /// <summary>
        /// Constructs a new <see cref="GetTelbezoKeyExchangeTimerLegacyResponse"/>.
        /// </summary>
        public GetTelbezoKeyExchangeTimerLegacyResponse()
        {}

        #region IMessagePart Members

        /// <summary>
        ///     See MessageDescriptors.MessageIDs
        /// </summary>
        /// <value></value>
        UInt16 IMessagePart.MessageID
        {
            // The same ID as the request, 230; the two are told apart by type, not by ID.
            get { return 230; }
        }

        #endregion

        #region IEquatable<GetTelbezoKeyExchangeTimerLegacyResponse> Members

        /// <summary>
        ///     Indicates whether the current object is equal to another object of
        ///     the same type.
        /// </summary>
        /// <param name="other">
        ///     An object to compare with this object.
        /// </param>
        /// <returns>
        ///     true if the current object is equal to the <paramref name="other" />
        ///     parameter; otherwise, false.
        /// </returns>
        public bool Equals(GetTelbezoKeyExchangeTimerLegacyResponse other)
        {
            if (ReferenceEquals(other, null))
                return false;

            return base.Equals(other);
        }

        #endregion

        #region IBytePackable Members

        /// <summary>
        /// Write binary-encoded data about itself to the write buffer.
        /// </summary>
        /// <param name="writer">The target buffer to write encoded data to.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Read binary-encoded data from the buffer and unpack it into itself.
        /// </summary>
        /// <param name="reader">The source buffer to read from.</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        /// <summary>
        /// Find the byte length of the packed version of this data.
        /// </summary>
        /// <returns>The number of bytes that will be written in <see cref="Pack"/>.</returns>
        public override int GetByteLength()
        {
            // The base supplies the whole length; this class adds no fields of its own.
            var s = base.GetByteLength();
            return s;
        }

        #endregion

        #region ICloneable methods

        /// <summary>
        /// Creates a new <see cref="GetTelbezoKeyExchangeTimerLegacyResponse"/> with the same values as this one.
        /// </summary>
        /// <returns>A new copy of this <see cref="GetTelbezoKeyExchangeTimerLegacyResponse"/></returns>
        public new GetTelbezoKeyExchangeTimerLegacyResponse Clone()
        {
            // TargetLink is cloned because it is a reference object; Timer is a ushort and copies
            // by value.
            var n = new GetTelbezoKeyExchangeTimerLegacyResponse();
            n.TargetLink = TargetLink.Clone();
            n.Timer = Timer;
            return n;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        
        /// <summary>
        /// Creates a new <see cref="SetTelbezoKeyExchangeTimerLegacyRequest"/> from this structure.
        /// </summary>
        /// <returns>A new <see cref="SetTelbezoKeyExchangeTimerLegacyRequest"/> formed from this response..</returns>
        public SetTelbezoKeyExchangeTimerLegacyRequest ToSetRequest()
        {
        // This turns a read timer into a write request for the same link, copying the timer
        // exactly, including 0.
        var n = new SetTelbezoKeyExchangeTimerLegacyRequest();
            n.TargetLink = TargetLink.Clone();
            n.Timer = Timer;
            return n;
        }
    }
}
