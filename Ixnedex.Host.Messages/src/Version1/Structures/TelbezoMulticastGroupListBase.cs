/*
 * Defines a family of multicast group list structures selected by a one-byte label type. The
 * abstract base owns that label: Pack writes it, UnpackCommonFields reads it, and GetByteLength
 * adds its single byte to whatever the subclass reports. StaticUnpack reads the label first, uses
 * it to choose which subclass to build, and then lets that subclass read its own fields. Labels
 * with no matching case fall back to TelbezoMulticastGroupListUnknown, which carries nothing after
 * the label. An enum descriptor names the three known label values for the framework.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Interfaces;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures {
    internal class TelbezoMulticastLabelTypeDescriptor : EnumDescriptor<TelbezoMulticastLabelType, byte>
    {
        public TelbezoMulticastLabelTypeDescriptor() :
            base("TelbezoMulticastLabelType", "Telbezo Multicast Label Type", "Types of TELBEZO multicast labels", Categories.Telbezo, false)
        { }

        /// <summary>
        /// Maps each label name to the byte stored on the wire: 0 for IdDa, 1 for IdDaVid and 2 for
        /// IdDaSa.
        /// </summary>
        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            return new EnumEntryDescriptor<byte>[] {
                 new EnumEntryDescriptor<byte>("IdDa", "ID Da", "User ID and destination MAC", 0),
                 new EnumEntryDescriptor<byte>("IdDaVid", "ID Da Vid", "User ID, destination MAC and VLAN ID", 1),
                 new EnumEntryDescriptor<byte>("IdDaSa", "ID Da Sa", "User ID, destination MAC and source MAC", 2)
            };
        }
    }
    /// <summary>
    /// Subclasses supply UnpackClassifiedFields, GetSpecificByteLength and Clone. A subclass Pack,
    /// as in TelbezoMulticastGroupListUnknown, calls base.Pack first so the label byte precedes its
    /// own fields.
    /// </summary>
    public abstract class TelbezoMulticastGroupListBase : PackableNotifyBase, ICustomType, ICloneable, IEquatable<TelbezoMulticastGroupListBase> {

        #region Constructors

        public TelbezoMulticastGroupListBase() : base() {
            lblType = TelbezoMulticastLabelType.IdDa;
        }

		#endregion Constructors

		#region Properties

        ///<value>
        ///Property backed by field lblType
        ///</value>
        [ReadOnly(false)]

        public virtual TelbezoMulticastLabelType LblType
        {
            get { return lblType; }
            set
            {
                if (value == this.LblType) return;

                lblType = value;

                OnPropertyChanged(new PropertyChangedEventArgs("LblType"));
            }
        }


        #endregion Properties

        #region Private Fields
        private TelbezoMulticastLabelType lblType;

        #endregion Private Fields

        #region Methods

        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Compares only the label. It is virtual so subclasses can add a type check and their own
        /// fields.
        /// </summary>
        public virtual bool Equals(TelbezoMulticastGroupListBase other) {
            if(other == null) return false;

            if (!LblType.Equals(other.LblType))
            {
                return false;
            }
            return true;
        }

        #region Pack Method
        public override void Pack(BinaryWriter writer) {
            // Write all fields
            writer.Write((Byte)LblType);
        }

        #endregion Pack Method

        #region Unpack Method
        /// <summary>
        /// Reads the label and then the subclass fields into this object. Unlike StaticUnpack, it
        /// never changes which subclass is used, whatever label it reads.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }
        protected void UnpackCommonFields(ref BinaryReader reader) {
            // Unpack each field
            try {
                LblType = (TelbezoMulticastLabelType)reader.ReadByte();
            }
            catch(Exception) {
                throw new MessageUnpackException("LblType");
            }
        }

        /// <summary>
        /// Trace: a first byte of 1 builds a TelbezoMulticastGroupListDaVid. A byte of 7 matches no
        /// case and builds a TelbezoMulticastGroupListUnknown whose LblType holds 7, and nothing
        /// more is read.
        /// </summary>
        public static TelbezoMulticastGroupListBase StaticUnpack(BinaryReader reader)
        {
            TelbezoMulticastLabelType labelType = default(TelbezoMulticastLabelType);
            try
            {
                labelType = (TelbezoMulticastLabelType)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LblType");
            }
            // Each branch sets LblType from the byte read, overwriting the subclass constructor's
            // default, before reading the remaining fields.
            if ((byte)labelType == 0)
            {
                TelbezoMulticastGroupListDa obj = new TelbezoMulticastGroupListDa();
                obj.LblType = labelType;
                obj.UnpackClassifiedFields(reader);
                return obj;
            }
            else if (labelType == TelbezoMulticastLabelType.IdDaVid)
            {
                TelbezoMulticastGroupListDaVid obj = new TelbezoMulticastGroupListDaVid();
                obj.LblType = labelType;
                obj.UnpackClassifiedFields(reader);
                return obj;
            }
            else if(labelType == TelbezoMulticastLabelType.IdDaSa)
            {
                TelbezoMulticastGroupListDaSa obj = new TelbezoMulticastGroupListDaSa();
                obj.LblType = labelType;
                obj.UnpackClassifiedFields(reader);
                return obj;
            }
            else
            {
                TelbezoMulticastGroupListUnknown obj = new TelbezoMulticastGroupListUnknown();
                obj.LblType = labelType;
                obj.UnpackClassifiedFields(reader);
                return obj;
            }
        }
        #endregion Unpack Method

        #region GetByteLength Methods

        public abstract object Clone();
        protected abstract int GetSpecificByteLength();

        protected int GetCommonByteLength()
        {
            Int32 size = 0;


			// LblType length
			size += 1;


            return size;
        }
        /// <summary>
        /// For TelbezoMulticastGroupListUnknown this is 1 + 0 = 1, matching the single label byte
        /// its Pack writes.
        /// </summary>
        public int GetByteLength() {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
        #endregion GetByteLength Method

        #endregion Methods
    }

    /// <summary>
    /// Built by StaticUnpack for labels that match no other case. It has no fields of its own, so
    /// it packs and measures as the label byte alone.
    /// </summary>
    public class TelbezoMulticastGroupListUnknown : TelbezoMulticastGroupListBase, IEquatable<TelbezoMulticastGroupListUnknown> {

        #region Constructors

        public TelbezoMulticastGroupListUnknown()
          : base() {
			// Overwritten by StaticUnpack and CloneSpecific, which set the label actually read or
			// held.
			LblType = TelbezoMulticastLabelType.IdDa;
        }
        #endregion Constructors

        #region Methods


        public bool Equals(TelbezoMulticastGroupListUnknown other) {
            if(other == null) return false;
            return base.Equals(other);
        }

        /// <summary>
        /// Returns false when other is not TelbezoMulticastGroupListUnknown or derived from it,
        /// even if the labels match. Otherwise it goes on to compare the labels.
        /// </summary>
        public override bool Equals(TelbezoMulticastGroupListBase other) {
            if(other == null) return false;
            if(!typeof(TelbezoMulticastGroupListUnknown).IsAssignableFrom(other.GetType())) {
				return false;
			}

			return this.Equals((TelbezoMulticastGroupListUnknown)other);
        }

        #region Pack Method
        public override void Pack(BinaryWriter writer) {
            // Write all fields
            base.Pack(writer);
        }

        #endregion Pack Method

        /// <summary>
        /// The copy takes its LblType from the original, so it keeps the same label.
        /// </summary>
        public TelbezoMulticastGroupListUnknown CloneSpecific() {
            TelbezoMulticastGroupListUnknown newObj = new TelbezoMulticastGroupListUnknown();
            newObj.LblType = LblType;

            return newObj;
        }
        protected override int GetSpecificByteLength() {
            Int32 size = 0;


            return size;
        }
        #endregion Methods
        /// <summary>
        /// Empty, so StaticUnpack leaves any bytes after the label in the reader.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }
    

    /// <summary>
    /// Lists no fields, since the inherited label is the structure's only content.
    /// </summary>
    internal class TelbezoMulticastGroupListUnknownDescriptor : StructureDescriptor<TelbezoMulticastGroupListUnknown> {

		public TelbezoMulticastGroupListUnknownDescriptor() : base(
                        "TelbezoMulticastGroupListUnknown",
                        "Telbezo Multicast Group List Unknown",
                        "Parameters for a list of unknown multicast group labels",
                        Categories.Telbezo) {}

		public override IEnumerable<IFieldDescriptor> GetFields() {
			return new IFieldDescriptor[] {
			};
		}
    }
}
