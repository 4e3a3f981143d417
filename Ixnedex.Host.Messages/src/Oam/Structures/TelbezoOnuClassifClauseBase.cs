/*
 * Models one clause of a classification rule as a one-byte field code followed by code-specific
 * bytes, with this abstract base owning the code and the subclasses owning the rest. Writing goes
 * through Pack, where the base writes the code byte and an override such as the DestPort one
 * appends its own fields. Reading takes one of two paths. Unpack works on an existing instance and
 * reads the code and then the subclass fields. StaticUnpack reads the code first and uses it to
 * choose which subclass to build. GetByteLength adds the one common byte to the subclass's own
 * count, so it has to agree with what Pack writes.
 */
namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region Using Directives

    using Ixnedex.Host.MessageFramework;

    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;

    #endregion

    /// <summary>
    /// Subclasses fix their code. The DestPort and VlanPri clauses set base.Field in their
    /// constructors and override the Field setter to throw for any other code, so for them the base
    /// field is the only place the value is kept.
    /// </summary>
    public abstract class TelbezoOnuClassifClauseBase : PackableNotifyBase, ICustomType, IEquatable<TelbezoOnuClassifClauseBase>
    {
        /// <summary>
        /// Backing store for the code; an overriding Field getter in a subclass reads it back
        /// through base.Field, because that subclass's own setter never writes here.
        /// </summary>
        private TelbezoOnuClassifField field;

        /// <summary>Initializes a new instance of the <see cref="TelbezoOnuClassifClauseBase"/> class.</summary>
        public TelbezoOnuClassifClauseBase()
        {
            // Da is only the default until a subclass constructor assigns its own code through
            // base.Field.
            this.field = TelbezoOnuClassifField.Da;
        }

        public virtual TelbezoOnuClassifField Field
        {
            get
            {
                return this.field;
            }

            set
            {
                // Comparing through the virtual getter and returning early means assigning the
                // current code again raises no PropertyChanged event.
                if (value == this.Field)
                {
                    return;
                }

                this.field = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Field"));
            }
        }

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoOnuClassifClauseBase"  /> is equal to this instance.
        /// </summary>
        /// <param name="other">The <see cref="TelbezoOnuClassifClauseBase" /> to compare with this instance.</param>
        /// <returns>
        /// 	<see langword="true" /> if the specified object is equal to this instance;
        /// otherwise, <see langword="false" />.
        /// </returns>
        public virtual bool Equals(TelbezoOnuClassifClauseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Only the code is compared here; subclasses add their own fields, and the DestPort
            // and VlanPri overrides also require the other object to be of their own type.
            return this.Field.Equals(other.Field);
        }

        /// <summary>Packs the message into the specified writer.</summary>
        /// <param name="writer">The writer to use.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The code goes out as a single byte, which matches the one byte counted in
            // GetCommonByteLength and the ReadByte in both unpack paths.
            writer.Write((byte)this.Field);
        }

        /// <summary>Unpacks the message from the specified reader.</summary>
        /// <param name="reader">The reader to use.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Order matters: the code byte comes before the subclass fields in the stream, so it
            // is read first.
            this.UnpackCommonFields(ref reader);
            this.UnpackClassifiedFields(reader);
        }

        /// <summary>Unpacks the common fields (Field).</summary>
        /// <param name="reader">The reader to unpack from.</param>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                // The cast accepts any byte, even one not named in the enum. In a subclass whose
                // Field setter rejects other codes, a mismatched byte makes that setter throw, and
                // the catch below turns it into a MessageUnpackException for Field.
                this.Field = (TelbezoOnuClassifField)reader.ReadByte();
            }
            catch (System.Exception)
            {
                // Any failure here, including the stream ending before the byte, is reported under
                // the field name "Field".
                throw new MessageUnpackException("Field");
            }
        }

        /// <summary>Unpacks all the classified fields.</summary>
        /// <param name="reader">The reader to unpack from.</param>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Unpacks a clause of the type given by its field code.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <returns>The unpacked clause.</returns>
        public static TelbezoOnuClassifClauseBase StaticUnpack(BinaryReader reader)
        {
            // The initial Da is never returned: the read either overwrites it or the catch throws.
            TelbezoOnuClassifField peekedCode = TelbezoOnuClassifField.Da;
            try
            {
                // Unlike Unpack, the code is read before any instance exists, because it decides
                // which subclass to create.
                peekedCode = (TelbezoOnuClassifField)reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new MessageUnpackException("Field");
            }

            // Each branch builds the matching subclass, assigns the code, then reads that
            // subclass's remaining bytes from the same reader. For the DestPort and VlanPri
            // clauses the assignment only checks the code, since their setters store nothing.
            if (peekedCode == TelbezoOnuClassifField.Da)
            {
                TelbezoOnuClassifClauseDa toReturn = new TelbezoOnuClassifClauseDa();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.Sa)
            {
                TelbezoOnuClassifClauseSa toReturn = new TelbezoOnuClassifClauseSa();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.VlanPri)
            {
                TelbezoOnuClassifClauseVlanPri toReturn = new TelbezoOnuClassifClauseVlanPri();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.VlanId)
            {
                TelbezoOnuClassifClauseVlanId toReturn = new TelbezoOnuClassifClauseVlanId();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.EthType)
            {
                TelbezoOnuClassifClauseEthType toReturn = new TelbezoOnuClassifClauseEthType();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.DestIp)
            {
                TelbezoOnuClassifClauseDestIp toReturn = new TelbezoOnuClassifClauseDestIp();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.SourceIp)
            {
                TelbezoOnuClassifClauseSourceIp toReturn = new TelbezoOnuClassifClauseSourceIp();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.IpType)
            {
                TelbezoOnuClassifClauseIpType toReturn = new TelbezoOnuClassifClauseIpType();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.IpTos)
            {
                TelbezoOnuClassifClauseIpTos toReturn = new TelbezoOnuClassifClauseIpTos();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.IpPrec)
            {
                TelbezoOnuClassifClauseIpPrec toReturn = new TelbezoOnuClassifClauseIpPrec();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.SourcePort)
            {
                TelbezoOnuClassifClauseSourcePort toReturn = new TelbezoOnuClassifClauseSourcePort();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            // Example: a DestPort code byte leads here. The next 7 bytes are then read as 4
            // reserved bytes, a 2-byte Val and a 1-byte Op, which makes 8 bytes in all with the
            // code.
            if (peekedCode == TelbezoOnuClassifField.DestPort)
            {
                TelbezoOnuClassifClauseDestPort toReturn = new TelbezoOnuClassifClauseDestPort();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.IpVer)
            {
                TelbezoOnuClassifClauseIpVer toReturn = new TelbezoOnuClassifClauseIpVer();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.IpFlowLabel)
            {
                TelbezoOnuClassifClauseIpFlowLabel toReturn = new TelbezoOnuClassifClauseIpFlowLabel();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.DstIpv6)
            {
                TelbezoOnuClassifClauseDstIpv6 toReturn = new TelbezoOnuClassifClauseDstIpv6();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.SrcIpv6)
            {
                TelbezoOnuClassifClauseSrcIpv6 toReturn = new TelbezoOnuClassifClauseSrcIpv6();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.DstIpv6Pre)
            {
                TelbezoOnuClassifClauseDstIpv6Pre toReturn = new TelbezoOnuClassifClauseDstIpv6Pre();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.SrcIpv6Pre)
            {
                TelbezoOnuClassifClauseSrcIpv6Pre toReturn = new TelbezoOnuClassifClauseSrcIpv6Pre();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            if (peekedCode == TelbezoOnuClassifField.NxtHdr)
            {
                TelbezoOnuClassifClauseNxtHdr toReturn = new TelbezoOnuClassifClauseNxtHdr();
                toReturn.Field = peekedCode;
                toReturn.UnpackClassifiedFields(reader);
                return toReturn;
            }

            // Any code without a branch, including byte values not named in the enum, falls
            // through to the Unknown clause, which keeps the code exactly as it was read.
            TelbezoOnuClassifClauseUnknown unknown = new TelbezoOnuClassifClauseUnknown();
            unknown.Field = peekedCode;
            unknown.UnpackClassifiedFields(reader);
            return unknown;
        }

        /// <summary>Clones this instance.</summary>
        /// <returns>A duplicate of this instance.</returns>
        public abstract Object Clone();

        /// <summary>Gets the byte length of specific parts of the message.</summary>
        /// <returns>The length of the specific part of the message.</returns>
        protected abstract int GetSpecificByteLength();

        /// <summary>Gets the byte length of the common parts of the message.</summary>
        /// <returns>The length of the common part of the message.</returns>
        protected int GetCommonByteLength()
        {
            int length = 0;
            length += 1; // Field
            return length;
        }

        /// <summary>Gets the byte length of the message.</summary>
        /// <returns>The length of the message.</returns>
        public int GetByteLength()
        {
            // Example: a VlanPri clause gives 1 + (5 + 1 + 1) = 8 bytes, the same count that Pack
            // writes for it.
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }
    }
}
