/*
 * Provides the header shared by every multicast group label (a one-byte Length, a one-byte label
 * type and a two-byte user VLAN) and leaves what follows to subclasses. The instance Unpack reads
 * the header into an existing object and then calls the subclass's UnpackClassifiedFields.
 * StaticUnpack instead reads the header first and uses the label type to choose which subclass to
 * create, falling back to TelbezoMulticastGroupUnknown. GetByteLength adds the fixed 4-byte header
 * to the subclass's own length, and the descriptor classes give the framework access to the header
 * fields and register the four subclasses by label type.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Created because the prototype of the Unpack method did not 
    /// match that of its subclass.
    /// </summary>
    public abstract class TelbezoMulticastGroupBase : PackableNotifyBase,
        ICustomType, IEquatable<TelbezoMulticastGroupBase>
    {
        #region Constructors
        public TelbezoMulticastGroupBase()
        {
            length = 0;
            lblType = TelbezoMulticastLabelType.IdDa;
            userVlan = 0;
        }
        #endregion

        #region Fields
        private byte length;
        private TelbezoMulticastLabelType lblType;
        private ushort userVlan;
        #endregion

        #region Properties
        [ElementClassification(ElementClassification.HandlingMode.Normal)]
        public byte Length
        {
            get { return length; }
            set
            {
                if (value == Length) return;
                length = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Length"));
            }
        }

        /// <summary>
        /// Virtual, so any subclass override also runs when UnpackCommonFields or StaticUnpack
        /// assigns the label type read from the stream.
        /// </summary>
        [ElementClassification(ElementClassification.HandlingMode.Normal)]
        public virtual TelbezoMulticastLabelType LblType
        {
            get { return lblType; }
            set
            {
                if (value == LblType) return;
                lblType = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LblType"));
            }
        }

        [ElementClassification(ElementClassification.HandlingMode.Normal)]
        public ushort UserVlan
        {
            get { return userVlan; }
            set
            {
                if (value == UserVlan) return;
                userVlan = value; OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UserVlan"));
            }
        }
        #endregion

        #region IEquatable<TelbezoMulticastGroup> Members
        /// <summary>
        /// Only the three header fields are compared here; fields a subclass adds count only if a
        /// subclass override includes them.
        /// </summary>
        public virtual bool Equals(TelbezoMulticastGroupBase other)
        {
            if (ReferenceEquals(other, null)) return false;

            if (Length.Equals(other.Length) &&
                LblType.Equals(other.LblType) &&
                UserVlan.Equals(other.UserVlan))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Pack
        /// <summary>
        /// Writes Length and the label type as one byte each, then UserVlan as two bytes in
        /// BinaryWriter's little-endian order, 4 bytes in all.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(Length);
            writer.Write((byte)LblType);
            writer.Write(UserVlan);
        }
        #endregion

        #region Unpack
        /// <summary>
        /// Fills an existing object: the header goes in through the property setters and the
        /// subclass reads the rest, so the label type read from the stream never changes the
        /// object's class.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);

        }
        /// <summary>
        /// Each field has its own try so that a short stream reports the field that failed; for
        /// example, a stream holding only two bytes fails at UserVlan.
        /// </summary>
        protected void UnpackCommonFields(ref System.IO.BinaryReader reader)
        {
            try
            {
                Length = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Length");
            }
            try
            {
                LblType = (TelbezoMulticastLabelType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LblType");
            }
            try
            {
                UserVlan = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UserVlan");
            }
        }

        /// <summary>
        /// Reads the header into locals before any object exists, because the label type decides
        /// the class. A type byte equal to IdDaSa yields a TelbezoMulticastGroupDaSa, and a value
        /// matching none of the three branches yields TelbezoMulticastGroupUnknown. Each branch
        /// copies the header in through the setters and then lets the chosen subclass read the rest
        /// from the same reader.
        /// </summary>
        public static TelbezoMulticastGroupBase StaticUnpack(System.IO.BinaryReader reader)
        {
            byte tempLength = 0;
            TelbezoMulticastLabelType tempLblType = TelbezoMulticastLabelType.IdDa;
            ushort tempUserVlan = 0;
            try { tempLength = reader.ReadByte(); }
            catch (Exception)
            {
                throw new MessageUnpackException("Length");
            }
            try { tempLblType = (TelbezoMulticastLabelType)reader.ReadByte(); }
            catch (Exception)
            {
                throw new MessageUnpackException("LblType");
            }
            try { tempUserVlan = reader.ReadUInt16(); }
            catch (Exception)
            {
                throw new MessageUnpackException("UserVlan");
            }
            if ((byte)tempLblType == (byte)TelbezoMulticastLabelType.IdDa)
            {
                var result = new TelbezoMulticastGroupDa();

                result.Length = tempLength;
                result.LblType = tempLblType;
                result.UserVlan = tempUserVlan;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (tempLblType == TelbezoMulticastLabelType.IdDaVid)
            {
                var result = new TelbezoMulticastGroupDaVid();

                result.Length = tempLength;
                result.LblType = tempLblType;
                result.UserVlan = tempUserVlan;
                result.UnpackClassifiedFields(reader);
                return result;
            }
            if (tempLblType == TelbezoMulticastLabelType.IdDaSa)
            {
                var result = new TelbezoMulticastGroupDaSa();

                result.Length = tempLength;
                result.LblType = tempLblType;
                result.UserVlan = tempUserVlan;
                result.UnpackClassifiedFields(reader);
                return result;
            }

            {
                // Reached for every label type not matched above.
                var result = new TelbezoMulticastGroupUnknown();

                result.Length = tempLength;
                result.LblType = tempLblType;
                result.UserVlan = tempUserVlan;
                result.UnpackClassifiedFields(reader);
                return result;
            }
        }
        /// <summary>
        /// Reads the bytes after the header; both Unpack and StaticUnpack call it only once the
        /// header fields are set.
        /// </summary>
        protected abstract void UnpackClassifiedFields(System.IO.BinaryReader reader);
        #endregion

        #region ICustomType Members
        #region Clone
        public abstract object Clone();
        #endregion

        #region GetByteLength
        /// <summary>
        /// 1 + 1 + 2 = 4 bytes, the same count Pack writes.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int byteLength = 0;
            byteLength += sizeof(System.Byte);
            byteLength += sizeof(byte);
            byteLength += 2;
            return byteLength;
        }

        protected abstract int GetSpecificByteLength();

        /// <summary>
        /// For example, a subclass that reports 6 specific bytes gives 10.
        /// </summary>
        public int GetByteLength()
        {
            int byteLength = GetCommonByteLength() + GetSpecificByteLength();
            return byteLength;
        }
        #endregion
        #endregion
    }
    /// <summary>
    /// Added because the lack of correlation between the prototype of this and its subclasses (resolution of issue 414)
    /// </summary>
    internal class TelbezoMulticastGroupBaseDescriptor :
        ClassifiedStructureDescriptor<TelbezoMulticastGroupBase, TelbezoMulticastLabelType>
    {
        #region Constructors
        /// <summary>
        /// The base gets a LblType field descriptor, whose TelbezoMulticastLabelType values key the
        /// sub-structures listed below.
        /// </summary>
        public TelbezoMulticastGroupBaseDescriptor()
            : base("TelbezoMulticastGroupBase", "Telbezo Multicast Group Base", "Base class for unpacking multicast labels", Categories.Telbezo, null, new TelbezoMulticastGroupBase_LblTypeFieldDescriptor())
        {
        }
        #endregion

        #region CustomStructureDescriptor<TelbezoMulticastGroup,TelbezoMulticastLabelType> Members

        /// <summary>
        /// Header fields in the order Pack writes them, as a new array on each call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            IFieldDescriptor[] fields = {       
                                        new TelbezoMulticastGroupBase_LengthFieldDescriptor(),
                                        new TelbezoMulticastGroupBase_LblTypeFieldDescriptor(),
                                        new TelbezoMulticastGroupBase_UserVlanFieldDescriptor()};
            return fields;
        }


        /// <summary>
        /// The same four classes that StaticUnpack chooses among; TelbezoMulticastGroupUnknown is
        /// registered without a label type, and the others are tied to IdDa, IdDaVid and IdDaSa.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<TelbezoMulticastLabelType>> GetSubStructures()
        {
            SubStructureDescriptor<TelbezoMulticastLabelType>[] descriptors = {       
                                                                              new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupUnknown)),
                                                    new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupDa),TelbezoMulticastLabelType.IdDa),
                                                    new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupDaVid),TelbezoMulticastLabelType.IdDaVid),
                                                    new SubStructureDescriptor<TelbezoMulticastLabelType>(typeof(TelbezoMulticastGroupDaSa),TelbezoMulticastLabelType.IdDaSa)
                                                          };
            return descriptors;
        }
        #endregion
    }

    /// <summary>
    /// Reads and writes go through the Length property, so setting a different value raises
    /// PropertyChanged.
    /// </summary>
    internal class TelbezoMulticastGroupBase_LengthFieldDescriptor :
        FieldDescriptor<System.Byte, TelbezoMulticastGroupBase>
    {
        public TelbezoMulticastGroupBase_LengthFieldDescriptor()
            : base("Length", "Length", "Length of the data to come") { }

        public override System.Byte GetValue(TelbezoMulticastGroupBase parent) { return parent.Length; }

        public override void SetValue(TelbezoMulticastGroupBase parent, System.Byte value) { parent.Length = value; }
    }

    /// <summary>
    /// Setting the label type through this descriptor changes only the header value; the object
    /// keeps its class.
    /// </summary>
    internal class TelbezoMulticastGroupBase_LblTypeFieldDescriptor :
        FieldDescriptor<TelbezoMulticastLabelType, TelbezoMulticastGroupBase>
    {
        public TelbezoMulticastGroupBase_LblTypeFieldDescriptor()
            : base("LblType", "Lbl Type", "The type of this multicast label") { }

        public override TelbezoMulticastLabelType GetValue(TelbezoMulticastGroupBase parent) { return parent.LblType; }

        public override void SetValue(TelbezoMulticastGroupBase parent, TelbezoMulticastLabelType value) { parent.LblType = value; }
    }

    /// <summary>
    /// Gets and sets go straight through the UserVlan property.
    /// </summary>
    internal class TelbezoMulticastGroupBase_UserVlanFieldDescriptor :
        FieldDescriptor<System.UInt16, TelbezoMulticastGroupBase>
    {
        public TelbezoMulticastGroupBase_UserVlanFieldDescriptor()
            : base("UserVlan", "User Vlan", "The user ID (VID)") { }

        public override System.UInt16 GetValue(TelbezoMulticastGroupBase parent) { return parent.UserVlan; }

        public override void SetValue(TelbezoMulticastGroupBase parent, System.UInt16 value) { parent.UserVlan = value; }
    }
}
