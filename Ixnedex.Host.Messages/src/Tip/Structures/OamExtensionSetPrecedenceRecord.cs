using System;
using System.Collections.Generic;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Precedence per OAM extension set
    /// </summary>
    public class OamExtensionSetPrecedenceRecord : PackableNotifyBase, ICustomType, IEquatable<OamExtensionSetPrecedenceRecord>, ICloneable
    {
        /// <summary>
        /// Defaults to the Unused type with precedence 0, which lies outside the documented 1-15
        /// range.
        /// </summary>
        public OamExtensionSetPrecedenceRecord()
        {
            type = OamExtensionSetType.Unused;
            precedence = 0;
        }

        public OamExtensionSetPrecedenceRecord(OamExtensionSetType type, byte precedence)
        : this()
        {
            Type = type;
            Precedence = precedence;
        }

        #region Properties

        public OamExtensionSetType Type
        {
            get { return type; }
            set
            {
                if (value == Type) return;
                type = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Type"));
            }
        }
        private OamExtensionSetType type;
        /// <summary>
        /// Precedence of sets (1-15)
        /// </summary>
        public byte Precedence
        {
            get { return precedence; }
            set
            {
                // No range check is done here, so values outside 1-15 are stored and packed
                // unchanged.
                if (value == Precedence) return;
                precedence = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Precedence"));
            }
        }
        private byte precedence;
        #endregion

        #region IEquatable

        /// <summary>
        /// Compares this instance of the class to other for equality
        /// </summary>
        /// <param name="other">The object to compare this with.</param>
        /// <returns>True if equal, false otherwise.</returns>
        public bool Equals(OamExtensionSetPrecedenceRecord other)
        {
            if (other == null)
                return false;

            // Type and Precedence must both match for two records to be equal.
            if (Type.Equals(other.Type))
                return (Precedence.Equals(other.Precedence));
            return false;
        }
        #endregion

        #region IBytePackable

        /// <summary>
        /// Packs this class instance into the given packet
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Type is narrowed to a single byte ahead of Precedence; Unpack reads them back in the
            // same order.
            writer.Write((byte)Type);
            writer.Write(Precedence);
        }
        #endregion

        #region FieldObjectConversions

        /// <summary>
        /// Clone the current object instance
        /// </summary>
        /// <returns>Cloned object</returns>
        public OamExtensionSetPrecedenceRecord Clone()
        {
            OamExtensionSetPrecedenceRecord copy = new OamExtensionSetPrecedenceRecord();

            copy.Type = Type;
            copy.Precedence = Precedence;
            return copy;
        }
        /// <summary>
        /// Returns the packed length of the message or substructure
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            int packedLength = 0;
            packedLength += 1;
            packedLength += 1;
            return packedLength;
        }
        /// <summary>
        /// Unpacks this class instance from the provided packet
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Any byte is accepted as a type without checking it against defined enum members.
            try { Type = (OamExtensionSetType)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Type"); }
            try { Precedence = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Precedence"); }
        }
        #endregion

        #region ICloneable

        /// <summary>
        /// Clone this object instance.
        /// </summary>
        /// <returns>Cloned object</returns>
        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
    }

    internal class OamExtensionSetPrecedenceRecordDescriptor : StructureDescriptor<OamExtensionSetPrecedenceRecord>
    {
        #region Constructors

        public OamExtensionSetPrecedenceRecordDescriptor()
            : base("OamExtensionSetPrecedenceRecord", "Oam Extension Set Precedence Record", "Precedence per OAM extension set", Categories.OltManagement, null)
        {
        }
        #endregion

        /// <summary>
        /// Type is listed before Precedence, matching the packed order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
				new OamExtensionSetPrecedenceRecord_TypeFieldDescriptor(),
				new OamExtensionSetPrecedenceRecord_PrecedenceFieldDescriptor()
			};
        }
    }
}
