/*
 * Defines the common header of an I2C action record and the metadata the message framework uses to
 * read it. Each record starts with three bytes, the action type, device address and register
 * address, which Pack writes and UnpackCommonFields reads in that order. The action byte then
 * selects the concrete subclass: read, write, or unknown for any other value. That subclass reads
 * its own trailing fields through UnpackClassifiedFields. The descriptor exposes the three header
 * fields through small accessor classes and maps action values to subclasses, while StaticUnpack
 * makes the same choice directly from a stream. GetByteLength adds the three header bytes to the
 * subclass's own size.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Describes a classified structure in three parts: ClassifierField names the field whose value
    /// picks the subtype, GetCommonFields lists the header fields shared by every subtype, and
    /// GetSubStructures maps classifier values to concrete types.
    /// </summary>
    [CollectVisitor]
    internal sealed class OltI2CActionSetBaseDescriptor :
        ClassifiedStructureDescriptor<OltI2CActionSetBase, OltI2CActionType>
    {
        #region ClassifiedStructureDescriptor Overrides

        public override string ShortName
        {
            get { return "OltI2CActionSetBase"; }
        }

        public override string LongName
        {
            get { return "OLT I2 C Action Set Base"; }
        }

        public override string Description
        {
            get { return "A single I2C read/write operation"; }
        }

        public override ICategory Category
        {
            get { return Categories.OltLowLevel; }
        }

        /// <summary>
        /// Returns null, so this descriptor supplies no length-field information; an instance
        /// computes its own size with GetByteLength.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo
        {
            get { return null; }
        }

        #endregion

        #region Field Descriptors


        /// <summary>
        /// Reads and writes Action on any OltI2CActionSetBase, including its subclasses; the same
        /// class serves as the classifier and as the first common field.
        /// </summary>
        private class ActionFieldDescriptor :
            FieldDescriptor<OltI2CActionType>
        {
            public override string ShortName
            {
                get { return "Action"; }
            }

            public override string LongName
            {
                get { return "Action"; }
            }

            public override string Description
            {
                get { return "Type of the operation"; }
            }


            /// <summary>
            /// Null throws ArgumentNullException, and a parent that is not an OltI2CActionSetBase
            /// or subclass throws ArgumentException. IsAssignableFrom accepts OltI2CActionSetRead,
            /// OltI2CActionSetWrite and OltI2CActionSetUnknown alike.
            /// </summary>
            public override OltI2CActionType GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof (OltI2CActionSetBase).IsAssignableFrom(parent.GetType()))
                    return ((OltI2CActionSetBase) parent).Action;

                throw new ArgumentException("parent was not of correct type for this field");
            }


            /// <summary>
            /// Same checks as GetValue; for a valid parent it assigns through the virtual Action
            /// property, so a subclass override of that setter runs.
            /// </summary>
            public override void SetValue(object parent, OltI2CActionType value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof (OltI2CActionSetBase).IsAssignableFrom(parent.GetType()))
                    ((OltI2CActionSetBase) parent).Action = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }


        /// <summary>
        /// Same pattern as the action accessor, bound to DeviceAddress, the second header byte.
        /// </summary>
        private class DeviceAddressFieldDescriptor :
            FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "DeviceAddress"; }
            }

            public override string LongName
            {
                get { return "Device Address"; }
            }

            public override string Description
            {
                get { return "Device address on the I2C bus"; }
            }


            public override byte GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof (OltI2CActionSetBase).IsAssignableFrom(parent.GetType()))
                    return ((OltI2CActionSetBase) parent).DeviceAddress;

                throw new ArgumentException("parent was not of correct type for this field");
            }


            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof (OltI2CActionSetBase).IsAssignableFrom(parent.GetType()))
                    ((OltI2CActionSetBase) parent).DeviceAddress = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }


        /// <summary>
        /// Same pattern, bound to RegAddress, the third header byte.
        /// </summary>
        private class RegAddressFieldDescriptor :
            FieldDescriptor<byte>
        {
            public override string ShortName
            {
                get { return "RegAddress"; }
            }

            public override string LongName
            {
                get { return "Reg Address"; }
            }

            public override string Description
            {
                get { return "Register address within the device"; }
            }


            public override byte GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof (OltI2CActionSetBase).IsAssignableFrom(parent.GetType()))
                    return ((OltI2CActionSetBase) parent).RegAddress;

                throw new ArgumentException("parent was not of correct type for this field");
            }


            public override void SetValue(object parent, byte value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");

                if (parent != null && typeof (OltI2CActionSetBase).IsAssignableFrom(parent.GetType()))
                    ((OltI2CActionSetBase) parent).RegAddress = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }


        /// <summary>
        /// Creates a new ActionFieldDescriptor on each access; it holds no state, so separate
        /// instances behave the same.
        /// </summary>
        public override FieldDescriptor<OltI2CActionType> ClassifierField
        {
            get { return new ActionFieldDescriptor(); }
        }

        #endregion

        #region Common Fields

        /// <summary>
        /// The order matches the wire layout used by Pack and UnpackCommonFields: Action, then
        /// DeviceAddress, then RegAddress. Keep all three in step if a header field is added.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            return new IFieldDescriptor[]
            {
                new ActionFieldDescriptor(),
                new DeviceAddressFieldDescriptor(),
                new RegAddressFieldDescriptor(),
            };
        }

        #endregion

        #region SubStructures Overrides

        /// <summary>
        /// OltI2CActionSetUnknown is registered without a classifier value, while Read and Write
        /// are tied to their OltI2CActionType members. StaticUnpack makes the same three-way choice
        /// in code, so a new action type needs an entry both here and there.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<OltI2CActionType>> GetSubStructures()
        {
            return new[]
            {
              new SubStructureDescriptor<OltI2CActionType>(typeof (OltI2CActionSetUnknown)),
              new SubStructureDescriptor<OltI2CActionType>(typeof (OltI2CActionSetRead), OltI2CActionType.Read),
              new SubStructureDescriptor<OltI2CActionType>(typeof (OltI2CActionSetWrite), OltI2CActionType.Write),
            };
        }

        #endregion
    }


    [ClassifiedBy(typeof (OltI2CActionSetBaseDescriptor), typeof (OltI2CActionType))]
    public abstract class OltI2CActionSetBase :
        PackableBase,
        IEquatable<OltI2CActionSetBase>
    {
        #region Backing Fields

        /// <summary>
        /// Header fields, one byte each on the wire; the constructor sets them to Unknown and zero
        /// until unpacking or a caller assigns them.
        /// </summary>
        private OltI2CActionType action;
        private byte deviceAddress;
        private byte regAddress;

        #endregion

        #region ctor

        public OltI2CActionSetBase()
        {
            action = OltI2CActionType.Unknown;
            deviceAddress = 0;
            regAddress = 0;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Virtual, so a subclass can change how the action is read or set; the descriptor's setter
        /// and both unpack paths go through this property rather than the field.
        /// </summary>
        public virtual OltI2CActionType Action
        {
            get { return action; }
            set { action = value; }
        }

        public byte DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }

        public byte RegAddress
        {
            get { return regAddress; }
            set { regAddress = value; }
        }

        #endregion

        #region IEquatable<OltI2CActionSetBase> Members

        /// <summary>
        /// Casting to object makes the null test a reference comparison, whatever == operator the
        /// type may define. This version compares only the three header fields, so records that
        /// differ only in subclass fields are equal here unless an override compares more.
        /// </summary>
        public virtual bool Equals(OltI2CActionSetBase other)
        {
            if ((object) other == null)
                return false;

            return Action.Equals(other.Action)
                   && DeviceAddress.Equals(other.DeviceAddress)
                   && RegAddress.Equals(other.RegAddress);
        }

        #endregion

        #region Packable Overrides

        /// <summary>
        /// Writes three bytes: Action cast to byte, then DeviceAddress, then RegAddress.
        /// GetCommonByteLength counts the same three.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte) Action);
            writer.Write(DeviceAddress);
            writer.Write(RegAddress);
        }


        /// <summary>
        /// Header first, then subclass fields, because the subclass fields follow the header in the
        /// stream; reversing the calls would read them from the wrong offset.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            UnpackCommonFields(reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Casting the byte to OltI2CActionType does not check that it is a defined member, so an
        /// unrecognized action byte is stored as read. BinaryReader.ReadByte throws
        /// EndOfStreamException if the stream ends before all three bytes are read.
        /// </summary>
        protected void UnpackCommonFields(BinaryReader reader)
        {
            Action = (OltI2CActionType) reader.ReadByte();
            DeviceAddress = reader.ReadByte();
            RegAddress = reader.ReadByte();
        }

        #endregion

        #region static

        /// <summary>
        /// Reads the three header bytes, builds the subclass that matches the action byte, and lets
        /// it read its remaining fields. For example, a Write action byte followed by 0x50, 0x10
        /// and the write payload yields an OltI2CActionSetWrite with DeviceAddress 0x50 and
        /// RegAddress 0x10. Any action byte other than Read or Write yields an
        /// OltI2CActionSetUnknown that keeps the raw action value.
        /// </summary>
        public static OltI2CActionSetBase StaticUnpack(BinaryReader reader)
        {
            var actionType = OltI2CActionType.Unknown;
            actionType = (OltI2CActionType) reader.ReadByte();
            var deviceAddress = (byte) 0;
            deviceAddress = (byte) reader.ReadByte();
            var regAddress = (byte) 0;
            regAddress = (byte) reader.ReadByte();
            if (actionType == OltI2CActionType.Read)
            {
                OltI2CActionSetRead read = new OltI2CActionSetRead();
                // The header was read before the subtype was known, so it is copied onto the new
                // instance here instead of calling Unpack, which would read the header a second
                // time.
                read.Action = actionType;
                read.DeviceAddress = deviceAddress;
                read.RegAddress = regAddress;
                read.UnpackClassifiedFields(reader);
                return read;
            }
            else if (actionType == OltI2CActionType.Write)
            {
                OltI2CActionSetWrite write = new OltI2CActionSetWrite();
                write.Action = actionType;
                write.DeviceAddress = deviceAddress;
                write.RegAddress = regAddress;
                write.UnpackClassifiedFields(reader);
                return write;
            }
            else
            {
                OltI2CActionSetUnknown unkn = new OltI2CActionSetUnknown();
                unkn.Action = actionType;
                unkn.DeviceAddress = deviceAddress;
                unkn.RegAddress = regAddress;
                unkn.UnpackClassifiedFields(reader);
                return unkn;
            }
        }

        #endregion

        #region Support methods

        /// <summary>
        /// Each subclass implements this to read only its own fields; the three header bytes must
        /// already have been consumed.
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        public abstract object Clone();

        /// <summary>
        /// One increment per header byte written by Pack, so this returns 3.
        /// </summary>
        protected int GetCommonByteLength() {
            int length = 0;
            length++;
            length++;
            length++;
            return length;
        }

        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// Header plus subclass payload; for example, a subclass reporting 2 specific bytes gives 3
        /// + 2 = 5.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }

        #endregion
    }
}
