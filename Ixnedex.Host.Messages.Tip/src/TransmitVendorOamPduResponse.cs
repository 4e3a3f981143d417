#pragma warning disable CS1591
#region Using

using System;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

// ReSharper disable CheckNamespace
// ReSharper disable BuiltInTypeReferenceStyle

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>Defines a TransmitVendorOamPduResponse data structure for the message framework.</summary> 
    /// <remarks>Don't modify this file. It has been auto-generated.</remarks>
    public sealed class TransmitVendorOamPduResponse : PackableBase, IMessageResponse, IHasByteLength, IEquatable<TransmitVendorOamPduResponse>
    {
        private MacAddress link;
        /// <summary>
        /// The response has the same layout as the request, so one set of pack rules serves both
        /// directions.
        /// </summary>
        private BoundedList<Byte> toSend;

        // Initialize all entries to their default value for safe casting.
        /// <summary>Initializes a new instance of the TransmitVendorOamPduResponse class.</summary>
        public TransmitVendorOamPduResponse()
        {
            link = new MacAddress();
            toSend = new BoundedList<Byte>();
        }


        #region Properties

        /// <summary>Gets or sets the Link value.</summary>
        public MacAddress Link
        {
            get { return link; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                link = value;
            }
        }

        /// <summary>Gets or sets the bounded list of ToSend values.</summary>
        public BoundedList<Byte> ToSend
        {
            get { return toSend; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                if (value.MinimumEntries != toSend.MinimumEntries || value.MaximumEntries != toSend.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                toSend = value;
            }
        }

        #endregion

        #region IMessagePart Methods

        ushort IMessagePart.MessageID => 0x004A;

        #endregion

        #region IEquatable<TransmitVendorOamPduResponse> Overrides

        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        public bool Equals(TransmitVendorOamPduResponse other)
        {
            if (other == null)
                return false;

            return Link.Equals(other.Link)
                    && ToSend.EntriesEqual(other.ToSend);
        }

        #endregion

        #region IPackable Overrides

        /// <inheritdoc />
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            for (int i = 0; i < ToSend.Count; i++)
                writer.Write(ToSend[i]);
        }

        /// <inheritdoc />
        public override void Unpack(BinaryReader reader)
        {
            // As with the request, the link comes first and every remaining byte becomes the
            // frame.
            Link.Unpack(reader);
            ToSend.Clear();
            while(reader.BaseStream.Position < reader.BaseStream.Length)
            {
                byte v = reader.ReadByte();
                ToSend.Add(v);
            }
        }

        #endregion

        #region IHasByteLength Overrides

        /// <inheritdoc />
        public int GetByteLength()
        {
            int calc = 0;
            // The six bytes are the link address; the frame adds one byte per entry, with no
            // length field.
            calc += 6;
            calc += ToSend.Count;
            return calc;
        }

        #endregion

        #region Public Clone

        /// <summary>Creates a clone of this object.</summary>
        public TransmitVendorOamPduResponse Clone()
        {
            TransmitVendorOamPduResponse all = new TransmitVendorOamPduResponse();
            // The link and the list are cloned, so changing the copy never changes this response.
            all.Link = Link.Clone();
            all.ToSend = ToSend.Clone();
            return all;
        }

        #endregion

        #region ICloneable Overrides

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }
}

// ReSharper restore CheckNamespace
// ReSharper restore BuiltInTypeReferenceStyle
#pragma warning restore CS1591
