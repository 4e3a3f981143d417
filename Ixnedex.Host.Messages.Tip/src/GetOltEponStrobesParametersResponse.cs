using System;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// This class represents the GetOltEponStrobesParametersResponse message.
    /// </summary>
    public sealed class GetOltEponStrobesParametersResponse : PackableBase, IMessageResponse, IHasByteLength, ICloneable, IEquatable<GetOltEponStrobesParametersResponse>
    {
        /// <summary>
        /// The five reference-type fields are never null: each is allocated in the constructor and
        /// each setter rejects null.
        /// </summary>
        PortLabel port;
        OltStrobeSingle agc;
        OltStrobeSingle cdr;
        OltStrobeSingle firstReceive;
        OltStrobeSingle secondReceive;
        /// <summary>
        /// UInt24 values are packed as 3 bytes each, which matches the constant lengths added in
        /// GetByteLength.
        /// </summary>
        UInt24 rangingPeriod;
        UInt24 rangingOffset;
        OltStrobePolarity rangingPolarity;
        UInt24 unassignedGrantOffset;
        OltStrobePolarity unassignedGrantPolarity;

        /// <summary>
        /// Creates a new GetOltEponStrobesParametersResponse instance, filled with the default values.
        /// Other properties must be filled manually before sending this message to the OLT.
        /// </summary>
        public GetOltEponStrobesParametersResponse()
        {
            this.port = new PortLabel();
            this.agc = new OltStrobeSingle();
            this.cdr = new OltStrobeSingle();
            this.firstReceive = new OltStrobeSingle();
            this.secondReceive = new OltStrobeSingle();
            this.rangingPeriod = new UInt24();
            this.rangingOffset = new UInt24();
            // Both polarities start ActiveHigh, so a fresh message packs valid values.
            this.rangingPolarity = OltStrobePolarity.ActiveHigh;
            this.unassignedGrantOffset = new UInt24();
            this.unassignedGrantPolarity = OltStrobePolarity.ActiveHigh;
        }

        /// <summary>
        /// OLT EPON port to control.
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                port = value;
            }
        }

        /// <summary>
        /// EPON burst mode detect strobe positon and polarity.
        /// </summary>
        public OltStrobeSingle Agc
        {
            get { return agc; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                agc = value;
            }
        }

        /// <summary>
        /// EPON clock and data recovery (CDR) strobe position and polarity.
        /// </summary>
        public OltStrobeSingle Cdr
        {
            get { return cdr; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                cdr = value;
            }
        }

        /// <summary>
        /// First receive strobe position and polarity.
        /// </summary>
        public OltStrobeSingle FirstReceive
        {
            get { return firstReceive; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                firstReceive = value;
            }
        }

        /// <summary>
        /// Second receive strobe position and polarity.
        /// </summary>
        public OltStrobeSingle SecondReceive
        {
            get { return secondReceive; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                secondReceive = value;
            }
        }

        /// <summary>
        /// Ranging period.
        /// </summary>
        public UInt24 RangingPeriod
        {
            get { return rangingPeriod; }
            set { rangingPeriod = value; }
        }

        /// <summary>
        /// Ranging offset.
        /// </summary>
        public UInt24 RangingOffset
        {
            get { return rangingOffset; }
            set { rangingOffset = value; }
        }

        /// <summary>
        /// Ranging polarity.
        /// </summary>
        public OltStrobePolarity RangingPolarity
        {
            get { return rangingPolarity; }
            set { rangingPolarity = value; }
        }

        /// <summary>
        /// Unassigned grant offset.
        /// </summary>
        public UInt24 UnassignedGrantOffset
        {
            get { return unassignedGrantOffset; }
            set { unassignedGrantOffset = value; }
        }

        /// <summary>
        /// Unassigned grant polarity.
        /// </summary>
        public OltStrobePolarity UnassignedGrantPolarity
        {
            get { return unassignedGrantPolarity; }
            set { unassignedGrantPolarity = value; }
        }
        UInt16 IMessagePart.MessageID { get { return 361; } }
        /// <summary>
        /// Compares two GetOltEponStrobesParametersResponse classes for equality.
        /// </summary>
        /// <param name="other">The GetOltEponStrobesParametersResponse to compare against.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public bool Equals ( GetOltEponStrobesParametersResponse other )
        {
            if (other == null)
            {
                return false;
            }
            // Every field takes part, so two responses are equal only if their packed contents
            // match field by field.
            return this.Port.Equals(other.Port) &&
                this.Agc.Equals(other.Agc) &&
                this.Cdr.Equals(other.Cdr) &&
                this.FirstReceive.Equals(other.FirstReceive) &&
                this.SecondReceive.Equals(other.SecondReceive) &&
                this.RangingPeriod.Equals(other.RangingPeriod) &&
                this.RangingOffset.Equals(other.RangingOffset) &&
                this.RangingPolarity.Equals(other.RangingPolarity) &&
                this.UnassignedGrantOffset.Equals(other.UnassignedGrantOffset) &&
                this.UnassignedGrantPolarity.Equals(other.UnassignedGrantPolarity);
        }

        /// <summary>
        /// Writes this object in its byte-packed format to a BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to write to</param>
        public override void Pack ( BinaryWriter writer )
        {
            // The field order here defines the wire layout, and Unpack must read the fields back
            // in exactly this order. Reordering one side only would shift every field after it.
            this.Port.Pack(writer);
            this.Agc.Pack(writer);
            this.Cdr.Pack(writer);
            this.FirstReceive.Pack(writer);
            this.SecondReceive.Pack(writer);
            this.RangingPeriod.Pack(writer);
            this.RangingOffset.Pack(writer);
            // Each polarity is written as a single byte, so its enum values must fit in 0 to 255.
            writer.Write((Byte)this.RangingPolarity);
            this.UnassignedGrantOffset.Pack(writer);
            writer.Write((Byte)this.UnassignedGrantPolarity);
        }

        /// <summary>
        /// Reads this object in its byte-packed format from a BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader to read from</param>
        public override void Unpack ( BinaryReader reader )
        {
            this.Port.Unpack(reader);
            this.Agc.Unpack(reader);
            this.Cdr.Unpack(reader);
            this.FirstReceive.Unpack(reader);
            this.SecondReceive.Unpack(reader);
            // Unpacks through the backing fields rather than the properties, so each value is
            // filled in place.
            this.rangingPeriod.Unpack(reader);
            this.rangingOffset.Unpack(reader);
            // The byte is cast without a range check, so an unknown byte becomes an enum value
            // with no name instead of throwing an error.
            this.RangingPolarity = (OltStrobePolarity)reader.ReadByte();
            this.unassignedGrantOffset.Unpack(reader);
            this.UnassignedGrantPolarity = (OltStrobePolarity)reader.ReadByte();
        }

        /// <summary>
        /// Returns the length of this object in its byte-packed format.
        /// </summary>
        public int GetByteLength ()
        {
            // Each fixed-size field adds a constant: 3 bytes for each UInt24 and 1 byte for each
            // polarity, 11 bytes in all. These constants must change if Pack changes.
            var length = 0;
            length += this.Port.GetByteLength();
            length += this.Agc.GetByteLength();
            length += this.Cdr.GetByteLength();
            length += this.FirstReceive.GetByteLength();
            length += this.SecondReceive.GetByteLength();
            length += 3;
            length += 3;
            length += 1;
            length += 3;
            length += 1;
            return length;
        }

        /// <summary>
        /// Performs a deep clone of the GetOltEponStrobesParametersResponse object.
        /// </summary>
        /// <returns>A deep copy of the object.</returns>
        public GetOltEponStrobesParametersResponse Clone ()
        {
            var clone = new GetOltEponStrobesParametersResponse();
            clone.Port = this.Port.Clone();
            clone.Agc = this.Agc.Clone();
            clone.Cdr = this.Cdr.Clone();
            clone.FirstReceive = this.FirstReceive.Clone();
            clone.SecondReceive = this.SecondReceive.Clone();
            clone.RangingPeriod = this.RangingPeriod.Clone();
            clone.RangingOffset = this.RangingOffset.Clone();
            // Polarities are enum values, so plain assignment already copies them.
            clone.RangingPolarity = this.RangingPolarity;
            clone.UnassignedGrantOffset = this.UnassignedGrantOffset.Clone();
            clone.UnassignedGrantPolarity = this.UnassignedGrantPolarity;
            return clone;
        }

        Object ICloneable.Clone ()
        {
            return this.Clone();
        }

        /// <summary>
        /// Returns a request that corresponds to this response.
        /// </summary>
        /// <returns>The request.</returns>
        public SetOltEponStrobesParametersRequest ToSetRequest ()
        {
            var request = new SetOltEponStrobesParametersRequest();
            request.Port = this.Port.Clone();
            request.Agc = this.Agc.Clone();
            request.Cdr = this.Cdr.Clone();
            request.FirstReceive = this.FirstReceive.Clone();
            request.SecondReceive = this.SecondReceive.Clone();
            request.RangingPeriod = this.RangingPeriod.Clone();
            request.RangingOffset = this.RangingOffset.Clone();
            request.RangingPolarity = this.RangingPolarity;
            request.UnassignedGrantOffset = this.UnassignedGrantOffset.Clone();
            request.UnassignedGrantPolarity = this.UnassignedGrantPolarity;
            return request;
        }
    }
}
