/*
 * Models OLT classifier rule actions as objects that pack to and unpack from a byte stream. Each
 * action is paired with a descriptor that exposes its fields by name for generic display and
 * editing. Each action subclass fixes its command in its constructor through the base Action
 * property. Pack then writes the base part followed by the subclass's own fields, and
 * UnpackClassifiedFields reads those fields back in the same order and keeps any trailing bytes as
 * unparsedBytes. GetSpecificByteLength has to agree with what Pack writes after the base part.
 * Each field descriptor casts an untyped parent to the one action type it serves and reads or
 * writes a single property.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.IO;

    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Describes OltRuleActionCopyCos to the message framework as a classification structure with
    /// two fields, the VLAN layer bitmap and the VLAN ID, and reports no length field by returning
    /// null.
    /// </summary>
    internal sealed class OltRuleActionCopyCosDescriptor : StructureDescriptor<OltRuleActionCopyCos>
    {
        public override string ShortName
        {
            get { return "OltRuleActionCopyCos"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Action Copy Cos"; }
        }

        public override string Description
        {
            get { return "OLT rule action for \'CopyCos\'"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Builds new descriptor instances on every call, bitmap first and VLAN ID second, so
        /// callers always see the fields in that order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new VlanLayerBitmapFieldDescriptor(), 
                    new VidFieldDescriptor()
                };
        }

        /// <summary>
        /// Reads and writes the VlanLayerBitmap byte of an OltRuleActionCopyCos. It is shown in hex
        /// so set bits are easy to read; for example 0x03 has bits 0 and 1 set, which the
        /// description maps to the outermost and next-to-outermost VLAN.
        /// </summary>
        private class VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte>
        {
            #region Overrides of FieldDescriptor

            public override string ShortName
            {
                get { return "VlanLayerBitmap"; }
            }

            public override string LongName
            {
                get { return "Vlan Layer Bitmap"; }
            }

            public override string Description
            {
                get { return "VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)"; }
            }

            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hex; }
            }

            /// <summary>
            /// A null parent raises ArgumentNullException, and any object that is not an
            /// OltRuleActionCopyOutputField-style match for OltRuleActionCopyCos raises
            /// ArgumentException instead of returning a default value.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionCopyCos)
                {
                    return ((OltRuleActionCopyCos) parent).VlanLayerBitmap;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Makes the same two checks as GetValue, in the same order, before writing the byte
            /// onto the parent; nothing is written when either check fails.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionCopyCos)
                {
                    ((OltRuleActionCopyCos) parent).VlanLayerBitmap = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// Accessor for the 16-bit Vid property of OltRuleActionCopyCos. It does not override
        /// DisplayMode, so it uses whatever the FieldDescriptor base reports.
        /// </summary>
        private class VidFieldDescriptor : FieldDescriptor<ushort>
        {
            #region Overrides of FieldDescriptor

            public override string ShortName
            {
                get { return "Vid"; }
            }

            public override string LongName
            {
                get { return "Vid"; }
            }

            public override string Description
            {
                get { return "VLAN ID"; }
            }

            /// <summary>
            /// Rejects null with ArgumentNullException and a parent of any other type with
            /// ArgumentException; otherwise it returns the parent's Vid as stored.
            /// </summary>
            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionCopyCos)
                {
                    return ((OltRuleActionCopyCos) parent).Vid;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Same null and type checks as GetValue; the ushort is assigned to Vid only when both
            /// pass.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionCopyCos)
                {
                    ((OltRuleActionCopyCos) parent).Vid = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
    }

    /// <summary>
    /// Rule action for the CopyOutputField command carrying three one-byte values after the base
    /// part: the operand to affect, the source field selector and a reserved byte. Pack and
    /// UnpackClassifiedFields handle them in that same order.
    /// </summary>
    public sealed class OltRuleActionCopyOutputField : OltRuleAction, IEquatable<OltRuleActionCopyOutputField>
    {
        /// <summary>
        /// Backing fields for the three values. Pack writes each as a single byte, and the enums
        /// are cast to byte on the way out.
        /// </summary>
        private OltRuleFieldOperand operand;
        private OltFieldSelect source;
        private byte reserved;

        /// <summary>
        /// Sets the defaults Vlan0Tpid, Reserved and 0. The command is stored through base.Action
        /// because the Action override's setter only validates and never stores, so this assignment
        /// is the one that records CopyOutputField.
        /// </summary>
        public OltRuleActionCopyOutputField()
        {
            operand = OltRuleFieldOperand.Vlan0Tpid;
            source = OltFieldSelect.Reserved;
            reserved = 0x0;
            base.Action = OltRuleCmd.CopyOutputField;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the command is already fixed when the
        /// three supplied values are assigned through their properties.
        /// </summary>
        public OltRuleActionCopyOutputField(OltRuleFieldOperand operand, OltFieldSelect source, byte reserved)
            : this()
        {
            Operand = operand;
            Source = source;
            Reserved = reserved;
        }

        public OltRuleFieldOperand Operand
        {
            get { return operand; }
            set { operand = value; }
        }

        public OltFieldSelect Source
        {
            get { return source; }
            set { source = value; }
        }

        public byte Reserved
        {
            get { return reserved; }
            set { reserved = value; }
        }

        #region Overrides of OltRuleAction

        /// <summary>
        /// The command is fixed for this type. The getter returns what the constructor stored. The
        /// setter throws MessageFrameworkOperationException for any other command and accepts
        /// CopyOutputField without changing anything.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                if (value != OltRuleCmd.CopyOutputField)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from CopyOutputField");
                }
            }
        }

        #endregion

        #region Overrides of OltRuleAction

        #region Implementation of IEquatable<OltRuleActionCopyOutputField>

        /// <summary>
        /// Returns true only when the base comparison holds and Operand, Source and Reserved all
        /// match; a null argument gives false.
        /// </summary>
        public bool Equals(OltRuleActionCopyOutputField other)
        {
            if (other == null)
            {
                return false;
            }
            if (base.Equals(other) && Operand.Equals(other.Operand) && Source.Equals(other.Source)
                 && Reserved.Equals(other.Reserved))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Entry point when comparing through the base type. It returns false for null or for an
        /// action that is not an OltRuleActionCopyOutputField, so actions of a different command
        /// never compare equal; otherwise it defers to the typed overload.
        /// </summary>
        public override bool Equals(OltRuleAction other)
        {
            return other != null && typeof (OltRuleActionCopyOutputField).IsAssignableFrom(other.GetType()) &&
                   Equals((OltRuleActionCopyOutputField) other);
        }

        /// <summary>
        /// Writes the base fields first, then Operand, Source and Reserved as one byte each. This
        /// order must stay in step with UnpackClassifiedFields and with the 3 bytes reported by
        /// GetSpecificByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write((byte) Operand);
            writer.Write((byte) Source);
            writer.Write(Reserved);
        }

        #endregion

        #region Cloning Infrastructure

        /// <summary>
        /// Creates the copy through the default constructor, which sets the command, and then
        /// assigns the three byte-sized values from this instance.
        /// </summary>
        public OltRuleActionCopyOutputField CloneSpecific()
        {
            var clone = new OltRuleActionCopyOutputField();
            clone.Operand = Operand;
            clone.Source = Source;
            clone.Reserved = Reserved;
            return clone;
        }

        #endregion

        #region Overrides of OltRuleAction

        /// <summary>
        /// Counts one byte each for Operand, Source and Reserved, giving 1 + 1 + 1 = 3, which
        /// matches the three single-byte writes Pack makes after the base part.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            length += 1;
            length += 1;
            length += 1;
            return length;
        }

        /// <summary>
        /// Reads the three bytes in the order Pack writes them. Each enum is cast straight from the
        /// raw byte, so a code with no named member is kept as its numeric enum value.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            Operand = (OltRuleFieldOperand) reader.ReadByte();
            Source = (OltFieldSelect) reader.ReadByte();
            Reserved = reader.ReadByte();

            // Keeps every byte from the current position to the end of the stream as
            // unparsedBytes, so the stream must support Length and Position. The collection is
            // empty when nothing remains after the three fields.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #endregion

        /// <summary>
        /// Returns the typed copy from CloneSpecific through the object-typed override.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    /// <summary>
    /// Describes OltRuleActionCopyOutputField as a classification structure with no length field.
    /// It lists Operand, Source and Reserved in the same order Pack writes them.
    /// </summary>
    internal sealed class OltRuleActionCopyOutputFieldDescriptor : StructureDescriptor<OltRuleActionCopyOutputField>
    {
        public override string ShortName
        {
            get { return "OltRuleActionCopyOutputField"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Action Copy Output Field"; }
        }

        public override string Description
        {
            get { return "OLT rule action for \'CopyOutputField\'"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new OperandFieldDescriptor(), new SourceFieldDescriptor(), new ReservedFieldDescriptor(),
                };
        }

        /// <summary>
        /// Accessor for the Operand enum. A null parent raises ArgumentNullException and a parent
        /// of another type raises ArgumentException, in both GetValue and SetValue.
        /// </summary>
        private class OperandFieldDescriptor : FieldDescriptor<OltRuleFieldOperand>
        {
            #region Overrides of FieldDescriptor

            public override string ShortName
            {
                get { return "Operand"; }
            }

            public override string LongName
            {
                get { return "Operand"; }
            }

            public override string Description
            {
                get { return "The operand/field to affect with the rule"; }
            }

            public override OltRuleFieldOperand GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionCopyOutputField)
                {
                    return ((OltRuleActionCopyOutputField) parent).Operand;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OltRuleFieldOperand value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionCopyOutputField)
                {
                    ((OltRuleActionCopyOutputField) parent).Operand = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// Accessor for the Source selector. It uses the same null and type checks as the Operand
        /// accessor before touching the parent.
        /// </summary>
        private class SourceFieldDescriptor : FieldDescriptor<OltFieldSelect>
        {
            #region Overrides of FieldDescriptor

            public override string ShortName
            {
                get { return "Source"; }
            }

            public override string LongName
            {
                get { return "Source"; }
            }

            public override string Description
            {
                get { return "Source field for the copy"; }
            }

            public override OltFieldSelect GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionCopyOutputField)
                {
                    return ((OltRuleActionCopyOutputField) parent).Source;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OltFieldSelect value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionCopyOutputField)
                {
                    ((OltRuleActionCopyOutputField) parent).Source = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        /// <summary>
        /// Accessor for the Reserved byte. SetValue passes the given byte to the property unchanged
        /// after the null and type checks.
        /// </summary>
        private class ReservedFieldDescriptor : FieldDescriptor<byte>
        {
            #region Overrides of FieldDescriptor

            public override string ShortName
            {
                get { return "Reserved"; }
            }

            public override string LongName
            {
                get { return "Reserved"; }
            }

            public override string Description
            {
                get { return "Reserved -- set to 0"; }
            }

            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionCopyOutputField)
                {
                    return ((OltRuleActionCopyOutputField) parent).Reserved;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionCopyOutputField)
                {
                    ((OltRuleActionCopyOutputField) parent).Reserved = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
    }

    /// <summary>
    /// Rule action for the DeleteVlanTag command carrying one VLAN layer bitmap byte after the base
    /// part.
    /// </summary>
    public sealed class OltRuleActionDeleteVlanTag : OltRuleAction, IEquatable<OltRuleActionDeleteVlanTag>
    {
        private byte vlanLayerBitmap;

        /// <summary>
        /// Starts with an empty bitmap. The command goes through base.Action because the override's
        /// setter only validates.
        /// </summary>
        public OltRuleActionDeleteVlanTag()
        {
            vlanLayerBitmap = 0x0;
            base.Action = OltRuleCmd.DeleteVlanTag;
        }

        /// <summary>
        /// Runs the parameterless constructor first so the command is set before the bitmap is
        /// assigned.
        /// </summary>
        public OltRuleActionDeleteVlanTag(byte vlanLayerBitmap)
            : this()
        {
            VlanLayerBitmap = vlanLayerBitmap;
        }

        public byte VlanLayerBitmap
        {
            get { return vlanLayerBitmap; }
            set { vlanLayerBitmap = value; }
        }

        #region Overrides of OltRuleAction

        /// <summary>
        /// Locks the command to DeleteVlanTag. Any other value throws
        /// MessageFrameworkOperationException, and the same value is accepted with no effect.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                if (value != OltRuleCmd.DeleteVlanTag)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from DeleteVlanTag");
                }
            }
        }

        #endregion

        #region Overrides of OltRuleAction

        #region Implementation of IEquatable<OltRuleActionDeleteVlanTag>

        /// <summary>
        /// Returns true only when the base comparison holds and both bitmaps are equal; null gives
        /// false.
        /// </summary>
        public bool Equals(OltRuleActionDeleteVlanTag other)
        {
            if (other == null)
            {
                return false;
            }
            if (base.Equals(other) && VlanLayerBitmap.Equals(other.VlanLayerBitmap))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Filters out null and actions of any other type before calling the typed comparison, so a
        /// different command is never equal.
        /// </summary>
        public override bool Equals(OltRuleAction other)
        {
            return other != null && typeof (OltRuleActionDeleteVlanTag).IsAssignableFrom(other.GetType()) &&
                   Equals((OltRuleActionDeleteVlanTag) other);
        }

        /// <summary>
        /// Writes the base part and then the bitmap as a single byte, matching the length of 1
        /// reported by GetSpecificByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(VlanLayerBitmap);
        }

        #endregion

        #region Cloning Infrastructure

        /// <summary>
        /// Copies only the bitmap onto a new instance; the command comes from the default
        /// constructor.
        /// </summary>
        public OltRuleActionDeleteVlanTag CloneSpecific()
        {
            var clone = new OltRuleActionDeleteVlanTag();
            clone.VlanLayerBitmap = VlanLayerBitmap;
            return clone;
        }

        #endregion

        #region Overrides of OltRuleAction

        /// <summary>
        /// Counts the single bitmap byte, giving a specific length of 1.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            length += 1;
            return length;
        }

        /// <summary>
        /// Reads the bitmap byte written by Pack, then keeps everything left in the stream as
        /// unparsedBytes, which requires a stream with Length and Position.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            VlanLayerBitmap = reader.ReadByte();

            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #endregion

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    /// <summary>
    /// Describes OltRuleActionDeleteVlanTag as a classification structure with one field and no
    /// length field.
    /// </summary>
    internal sealed class OltRuleActionDeleteVlanTagDescriptor : StructureDescriptor<OltRuleActionDeleteVlanTag>
    {
        public override string ShortName
        {
            get { return "OltRuleActionDeleteVlanTag"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Action Delete Vlan Tag"; }
        }

        public override string Description
        {
            get { return "OLT rule action for \'DeleteVlanTag\'"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new VlanLayerBitmapFieldDescriptor()
                };
        }

        /// <summary>
        /// Hex-displayed accessor for the VlanLayerBitmap of OltRuleActionDeleteVlanTag. For
        /// example, a value of 0x04 has only bit 2 set.
        /// </summary>
        private class VlanLayerBitmapFieldDescriptor : FieldDescriptor<byte>
        {
            #region Overrides of FieldDescriptor

            public override string ShortName
            {
                get { return "VlanLayerBitmap"; }
            }

            public override string LongName
            {
                get { return "Vlan Layer Bitmap"; }
            }

            public override string Description
            {
                get { return "VLAN layer bitmap (Bit [0] indicates outermost VLAN, Bit [1] the next-to-outermost and so on)"; }
            }

            public override FieldDisplayMode DisplayMode
            {
                get { return FieldDisplayMode.Hex; }
            }

            /// <summary>
            /// Throws ArgumentNullException for null and ArgumentException for any parent that is
            /// not an OltRuleActionDeleteVlanTag.
            /// </summary>
            public override byte GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionDeleteVlanTag)
                {
                    return ((OltRuleActionDeleteVlanTag) parent).VlanLayerBitmap;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Writes the bitmap only after both checks pass; otherwise the same exceptions as
            /// GetValue are raised.
            /// </summary>
            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionDeleteVlanTag)
                {
                    ((OltRuleActionDeleteVlanTag) parent).VlanLayerBitmap = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
    }

    /// <summary>
    /// Rule action for the IncrementStat command carrying one 16-bit statistic number after the
    /// base part.
    /// </summary>
    public sealed class OltRuleActionIncrementStat : OltRuleAction, IEquatable<OltRuleActionIncrementStat>
    {
        private ushort statisticNumber;

        /// <summary>
        /// Starts with statistic number 0 and records the command through base.Action, because the
        /// override's setter does not store.
        /// </summary>
        public OltRuleActionIncrementStat()
        {
            statisticNumber = 0x0;
            base.Action = OltRuleCmd.IncrementStat;
        }

        public OltRuleActionIncrementStat(ushort statisticNumber)
            : this()
        {
            StatisticNumber = statisticNumber;
        }

        public ushort StatisticNumber
        {
            get { return statisticNumber; }
            set { statisticNumber = value; }
        }

        #region Overrides of OltRuleAction

        /// <summary>
        /// Locks the command to IncrementStat. Any other value throws
        /// MessageFrameworkOperationException, and IncrementStat itself is accepted as a no-op.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                if (value != OltRuleCmd.IncrementStat)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from IncrementStat");
                }
            }
        }

        #endregion

        #region Overrides of OltRuleAction

        #region Implementation of IEquatable<OltRuleActionIncrementStat>

        /// <summary>
        /// Returns true only when the base comparison holds and the statistic numbers match; null
        /// gives false.
        /// </summary>
        public bool Equals(OltRuleActionIncrementStat other)
        {
            if (other == null)
            {
                return false;
            }
            if (base.Equals(other) && StatisticNumber.Equals(other.StatisticNumber))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false for null or a different action type, otherwise uses the typed comparison.
        /// </summary>
        public override bool Equals(OltRuleAction other)
        {
            return other != null && typeof (OltRuleActionIncrementStat).IsAssignableFrom(other.GetType()) &&
                   Equals((OltRuleActionIncrementStat) other);
        }

        /// <summary>
        /// BinaryWriter writes the ushort as two bytes, low byte first; for example 300 (0x012C)
        /// goes out as 0x2C then 0x01.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(StatisticNumber);
        }

        #endregion

        #region Cloning Infrastructure

        /// <summary>
        /// Copies the statistic number onto a new instance whose command comes from the default
        /// constructor.
        /// </summary>
        public OltRuleActionIncrementStat CloneSpecific()
        {
            var clone = new OltRuleActionIncrementStat();
            clone.StatisticNumber = StatisticNumber;
            return clone;
        }

        #endregion

        #region Overrides of OltRuleAction

        /// <summary>
        /// Counts two bytes for the ushort statistic number, matching the single two-byte write in
        /// Pack.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            length += 2;
            return length;
        }

        /// <summary>
        /// ReadUInt16 reads two bytes low byte first, the same order Pack writes. The rest of the
        /// stream then becomes unparsedBytes.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            StatisticNumber = reader.ReadUInt16();

            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #endregion

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    /// <summary>
    /// Describes OltRuleActionIncrementStat as a classification structure with one field and no
    /// length field.
    /// </summary>
    internal sealed class OltRuleActionIncrementStatDescriptor : StructureDescriptor<OltRuleActionIncrementStat>
    {
        public override string ShortName
        {
            get { return "OltRuleActionIncrementStat"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Action Increment Stat"; }
        }

        public override string Description
        {
            get { return "OLT rule action for \'IncrementStat\'"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new StatisticNumberFieldDescriptor()
                };
        }

        /// <summary>
        /// Accessor for the StatisticNumber of OltRuleActionIncrementStat. It rejects a null parent
        /// with ArgumentNullException and any other type with ArgumentException.
        /// </summary>
        private class StatisticNumberFieldDescriptor : FieldDescriptor<ushort>
        {
            #region Overrides of FieldDescriptor

            public override string ShortName
            {
                get { return "StatisticNumber"; }
            }

            public override string LongName
            {
                get { return "Statistic Number"; }
            }

            public override string Description
            {
                get { return "The statistic number (0..8191)"; }
            }

            public override ushort GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionIncrementStat)
                {
                    return ((OltRuleActionIncrementStat) parent).StatisticNumber;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            /// <summary>
            /// Assigns the ushort to StatisticNumber after the same null and type checks as
            /// GetValue.
            /// </summary>
            public override void SetValue(object parent, ushort value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionIncrementStat)
                {
                    ((OltRuleActionIncrementStat) parent).StatisticNumber = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
    }

    /// <summary>
    /// Rule action for the NoOperation command. It has no fields of its own, so only the base part
    /// is packed.
    /// </summary>
    public sealed class OltRuleActionNoOperation : OltRuleAction, IEquatable<OltRuleActionNoOperation>
    {
        /// <summary>
        /// Only records the command, through base.Action, since the override's setter does not
        /// store.
        /// </summary>
        public OltRuleActionNoOperation()
        {
            base.Action = OltRuleCmd.NoOperation;
        }

        #region Overrides of OltRuleAction

        /// <summary>
        /// Locks the command to NoOperation. Any other value throws
        /// MessageFrameworkOperationException.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                if (value != OltRuleCmd.NoOperation)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from NoOperation");
                }
            }
        }

        #endregion

        #region Overrides of OltRuleAction

        #region Implementation of IEquatable<OltRuleActionNoOperation>

        /// <summary>
        /// With no extra fields, equality comes down to the base comparison alone; null gives
        /// false.
        /// </summary>
        public bool Equals(OltRuleActionNoOperation other)
        {
            if (other == null)
            {
                return false;
            }
            if (base.Equals(other))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false for null and for other action types, so a NoOperation action equals only
        /// another NoOperation with equal base fields.
        /// </summary>
        public override bool Equals(OltRuleAction other)
        {
            return other != null && typeof (OltRuleActionNoOperation).IsAssignableFrom(other.GetType()) &&
                   Equals((OltRuleActionNoOperation) other);
        }

        /// <summary>
        /// Writes only the base part, which is consistent with the specific length of 0.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        #endregion

        #region Cloning Infrastructure

        /// <summary>
        /// A fresh default instance is a full copy, since there are no fields to carry over.
        /// </summary>
        public OltRuleActionNoOperation CloneSpecific()
        {
            var clone = new OltRuleActionNoOperation();
            return clone;
        }

        #endregion

        #region Overrides of OltRuleAction

        /// <summary>
        /// Nothing follows the base part, so the specific length is 0.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            return length;
        }

        /// <summary>
        /// Reads nothing of its own, so every byte left in the stream becomes unparsedBytes.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #endregion

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    /// <summary>
    /// Describes OltRuleActionNoOperation as a classification structure with no fields and no
    /// length field.
    /// </summary>
    internal sealed class OltRuleActionNoOperationDescriptor : StructureDescriptor<OltRuleActionNoOperation>
    {
        public override string ShortName
        {
            get { return "OltRuleActionNoOperation"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Action No Operation"; }
        }

        public override string Description
        {
            get { return "OLT rule action for \'NoOperation\'"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        /// <summary>
        /// Returns an empty array rather than null, so callers can enumerate the result without a
        /// null check.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                };
        }
    }

    /// <summary>
    /// Rule action for the OrOutputField command carrying one OltRuleFieldOperandValue. That object
    /// packs, measures, clones and compares itself, so this action's length depends on the concrete
    /// value type it holds.
    /// </summary>
    public sealed class OltRuleActionOrOutputField : OltRuleAction, IEquatable<OltRuleActionOrOutputField>
    {
        /// <summary>
        /// Kept non-null: the constructor assigns a default instance and the property setter
        /// refuses null.
        /// </summary>
        private OltRuleFieldOperandValue operandAndValue;

        /// <summary>
        /// Defaults to an OltRuleFieldOperandValueVlan0Tpid instance, so Pack, Equals and
        /// GetSpecificByteLength can use the field without null checks.
        /// </summary>
        public OltRuleActionOrOutputField()
        {
            operandAndValue = new OltRuleFieldOperandValueVlan0Tpid();
            base.Action = OltRuleCmd.OrOutputField;
        }

        /// <summary>
        /// Passing null throws ArgumentNullException from the property setter after this() has
        /// already assigned the default.
        /// </summary>
        public OltRuleActionOrOutputField(OltRuleFieldOperandValue operandAndValue)
            : this()
        {
            OperandAndValue = operandAndValue;
        }

        /// <summary>
        /// The setter throws ArgumentNullException for null and otherwise stores the reference it
        /// was given.
        /// </summary>
        public OltRuleFieldOperandValue OperandAndValue
        {
            get { return operandAndValue; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                operandAndValue = value;
            }
        }

        #region Overrides of OltRuleAction

        /// <summary>
        /// Locks the command to OrOutputField. Any other value throws
        /// MessageFrameworkOperationException.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                if (value != OltRuleCmd.OrOutputField)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from OrOutputField");
                }
            }
        }

        #endregion

        #region Overrides of OltRuleAction

        #region Implementation of IEquatable<OltRuleActionOrOutputField>

        /// <summary>
        /// Besides the base comparison, equality is decided by OperandAndValue.Equals, so the
        /// concrete value type determines how operands compare.
        /// </summary>
        public bool Equals(OltRuleActionOrOutputField other)
        {
            if (other == null)
            {
                return false;
            }
            if (base.Equals(other) && OperandAndValue.Equals(other.OperandAndValue))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false for null or a different action type before calling the typed comparison.
        /// </summary>
        public override bool Equals(OltRuleAction other)
        {
            return other != null && typeof (OltRuleActionOrOutputField).IsAssignableFrom(other.GetType()) &&
                   Equals((OltRuleActionOrOutputField) other);
        }

        /// <summary>
        /// After the base part, the operand value object writes its own bytes.
        /// GetSpecificByteLength reports that same count through GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            OperandAndValue.Pack(writer);
        }

        #endregion

        #region Cloning Infrastructure

        /// <summary>
        /// Gives the copy the result of OperandAndValue.Clone, cast back to the base value type,
        /// rather than the same reference held by this instance.
        /// </summary>
        public OltRuleActionOrOutputField CloneSpecific()
        {
            var clone = new OltRuleActionOrOutputField();
            clone.OperandAndValue = (OltRuleFieldOperandValue) OperandAndValue.Clone();
            return clone;
        }

        #endregion

        #region Overrides of OltRuleAction

        /// <summary>
        /// Takes the length from OperandAndValue.GetByteLength, so it changes whenever a different
        /// operand value type is assigned.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            length += OperandAndValue.GetByteLength();
            return length;
        }

        /// <summary>
        /// StaticUnpack decides how many bytes the operand value consumes. Assigning through the
        /// property means a null result would throw ArgumentNullException. Whatever remains
        /// afterwards becomes unparsedBytes.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // deserialize from base unknown type
            OperandAndValue = OltRuleFieldOperandValue.StaticUnpack(reader);

            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #endregion

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }

    /// <summary>
    /// Describes OltRuleActionOrOutputField as a classification structure with a single composite
    /// field and no length field.
    /// </summary>
    internal sealed class OltRuleActionOrOutputFieldDescriptor : StructureDescriptor<OltRuleActionOrOutputField>
    {
        public override string ShortName
        {
            get { return "OltRuleActionOrOutputField"; }
        }

        public override string LongName
        {
            get { return "OLT Rule Action Or Output Field"; }
        }

        public override string Description
        {
            get { return "OLT rule action for \'OrOutputField\'"; }
        }

        public override ICategory Category
        {
            get { return Categories.Classification; }
        }

        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                {
                    new OperandAndValueFieldDescriptor()
                };
        }

        /// <summary>
        /// Accessor for the composite OperandAndValue. A null value passed to SetValue reaches the
        /// property setter, which throws ArgumentNullException.
        /// </summary>
        private class OperandAndValueFieldDescriptor : FieldDescriptor<OltRuleFieldOperandValue>
        {
            #region Overrides of FieldDescriptor

            public override string ShortName
            {
                get { return "OperandAndValue"; }
            }

            public override string LongName
            {
                get { return "Operand And Value"; }
            }

            public override string Description
            {
                get { return "The operand/field to affect with the rule, plus the value to apply"; }
            }

            /// <summary>
            /// Throws ArgumentNullException for a null parent and ArgumentException for other
            /// types; otherwise it returns the stored reference.
            /// </summary>
            public override OltRuleFieldOperandValue GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionOrOutputField)
                {
                    return ((OltRuleActionOrOutputField) parent).OperandAndValue;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, OltRuleFieldOperandValue value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if (parent is OltRuleActionOrOutputField)
                {
                    ((OltRuleActionOrOutputField) parent).OperandAndValue = value;
                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }
    }

    /// <summary>
    /// Rule action for the SetCos command carrying a VLAN layer bitmap and a CoS value, one byte
    /// each, after the base part.
    /// </summary>
    public sealed class OltRuleActionSetCos : OltRuleAction, IEquatable<OltRuleActionSetCos>
    {
        private byte vlanLayerBitmap;
        private byte cos;

        /// <summary>
        /// Both values start at 0, and the command is stored through base.Action, because the
        /// override's setter does not store.
        /// </summary>
        public OltRuleActionSetCos()
        {
            vlanLayerBitmap = 0x0;
            cos = 0x0;
            base.Action = OltRuleCmd.SetCos;
        }

        /// <summary>
        /// Chains to the default constructor, then assigns the bitmap and CoS in that order.
        /// </summary>
        public OltRuleActionSetCos(byte vlanLayerBitmap, byte cos)
            : this()
        {
            VlanLayerBitmap = vlanLayerBitmap;
            Cos = cos;
        }

        public byte VlanLayerBitmap
        {
            get { return vlanLayerBitmap; }
            set { vlanLayerBitmap = value; }
        }

        public byte Cos
        {
            get { return cos; }
            set { cos = value; }
        }

        #region Overrides of OltRuleAction

        /// <summary>
        /// Locks the command to SetCos. Any other value throws MessageFrameworkOperationException,
        /// and SetCos itself changes nothing.
        /// </summary>
        public override OltRuleCmd Action
        {
            get { return base.Action; }
            set
            {
                if (value != OltRuleCmd.SetCos)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from SetCos");
                }
            }
        }

        #endregion

        #region Overrides of OltRuleAction

        #region Implementation of IEquatable<OltRuleActionSetCos>

        /// <summary>
        /// Returns true only when the base comparison holds and both the bitmap and CoS match; null
        /// gives false.
        /// </summary>
        public bool Equals(OltRuleActionSetCos other)
        {
            if (other == null)
            {
                return false;
            }
            if (base.Equals(other) && VlanLayerBitmap.Equals(other.VlanLayerBitmap) && Cos.Equals(other.Cos))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false for null or a different action type, otherwise uses the typed comparison.
        /// </summary>
        public override bool Equals(OltRuleAction other)
        {
            return other != null && typeof (OltRuleActionSetCos).IsAssignableFrom(other.GetType()) &&
                   Equals((OltRuleActionSetCos) other);
        }

        /// <summary>
        /// Writes the bitmap before CoS. UnpackClassifiedFields reads them in that order, and
        /// GetSpecificByteLength counts both bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            writer.Write(VlanLayerBitmap);
            writer.Write(Cos);
        }

        #endregion

        #region Cloning Infrastructure

        /// <summary>
        /// Copies the bitmap and CoS onto a new instance whose command comes from the default
        /// constructor.
        /// </summary>
        public OltRuleActionSetCos CloneSpecific()
        {
            var clone = new OltRuleActionSetCos();
            clone.VlanLayerBitmap = VlanLayerBitmap;
            clone.Cos = Cos;
            return clone;
        }

        #endregion

        #region Overrides of OltRuleAction

        /// <summary>
        /// Counts one byte for the bitmap and one for CoS, giving 1 + 1 = 2.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            length += 1;
            length += 1;
            return length;
        }

        /// <summary>
        /// Reads the bitmap and then CoS, mirroring Pack.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            VlanLayerBitmap = reader.ReadByte();
            Cos = reader.ReadByte();

            // Keeps all bytes after CoS up to the end of the stream as unparsedBytes, which is
            // empty when the action ends exactly there.
            unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int) (reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        #endregion

        /// <summary>
        /// Returns the typed copy from CloneSpecific through the object-typed override.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }
}
