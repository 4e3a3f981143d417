/*
 * Models the firmware-update variant of the vendor-extended structure. Its classifier Op is fixed
 * to FirmwareUpdate, and its one classified field is a file description object. Pack writes the
 * base part and then FileInfo, GetSpecificByteLength counts only FileInfo's bytes, and
 * UnpackClassifiedFields rebuilds FileInfo through LorretorFileBase.StaticUnpack, so these three
 * must stay in step. Equality, cloning and the descriptor all go through the FileInfo property,
 * whose setter rejects null and raises change notification only on a real change.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region LORRETOR Vendor Extended Firmware Update
    public class LorretorVendorExtendedFirmwareUpdate : LorretorVendorExtendedBase, IEquatable<LorretorVendorExtendedFirmwareUpdate>
    {
        #region Classified Fields
        /// <summary>
        /// Starts as LorretorFileUnknown, so FileInfo is non-null from construction and Pack, Equals and
        /// length can call into it directly.
        /// </summary>
        private LorretorFileBase fileInfo = new LorretorFileUnknown();
        #endregion
        #region Classifier Fields
        #endregion

        #region public constructors

        public LorretorVendorExtendedFirmwareUpdate()
        {
            // Writes base.Op directly because the overriding Op setter only checks its argument
            // and never stores it.
            base.Op = LorretorOpCode.FirmwareUpdate;
        }

        public LorretorVendorExtendedFirmwareUpdate(LorretorFileBase fileInfo)
            : this()
        {
            FileInfo = fileInfo;
        }

        #endregion
        #region Public Properties

        public LorretorFileBase FileInfo
        {
            get { return fileInfo; }
            set
            {
                // An unchanged value returns before the null check, so no event is raised. A null
                // that differs from the current value then throws ArgumentNullException, which
                // keeps FileInfo non-null.
                if (value == FileInfo) return;
                if (value == null) throw new ArgumentNullException();
                fileInfo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FileInfo"));
            }
        }
        public override LorretorOpCode Op
        {
            get { return base.Op; }
            // Any other op code throws. FirmwareUpdate itself is accepted but not stored, because
            // the constructor already put it in base.Op.
            set { if (value != LorretorOpCode.FirmwareUpdate) throw new MessageFrameworkOperationException("Classifier value cannot be changed from FirmwareUpdate"); }
        }
        #endregion

        #region IEquatable<LorretorVendorExtendedFirmwareUpdate> Members


        public bool Equals(LorretorVendorExtendedFirmwareUpdate other)
        {
            if (other == null) return false;
            return (base.Equals(other))
                && (FileInfo.Equals(other.FileInfo));
        }

        #endregion

        #region IEquatable<LorretorVendorExtendedBase> Members

        public override bool Equals(LorretorVendorExtendedBase other)
        {
            // Accepts this type or any subclass at run time and then uses the typed Equals, which
            // compares the base part and FileInfo. A null or a sibling subtype gives false.
            return (other != null && typeof(LorretorVendorExtendedFirmwareUpdate).IsAssignableFrom(((object)other).GetType()) && Equals((LorretorVendorExtendedFirmwareUpdate)other));
        }

        #endregion


        #region Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The base fields go out first and the file structure follows directly after them.
            FileInfo.Pack(writer);
        }
        #endregion

        #region ICloneable Members
        public LorretorVendorExtendedFirmwareUpdate CloneSpecific()
        {
            var newLorretorVendorExtendedFirmwareUpdate = new LorretorVendorExtendedFirmwareUpdate();
            // FileInfo is cloned, so the copy does not share the file object. The cast throws
            // InvalidCastException if Clone returns anything other than a LorretorFileBase.
            newLorretorVendorExtendedFirmwareUpdate.FileInfo = (LorretorFileBase)FileInfo.Clone();
            return newLorretorVendorExtendedFirmwareUpdate;
        }
        #endregion
        #region IHasLength Members

        protected override int GetSpecificByteLength()
        {
            var length = 0;
            // Counts only the bytes that FileInfo.Pack produces, which is what Pack adds after
            // base.Pack.
            length += FileInfo.GetByteLength();
            return length;
        }

        #endregion

        #region Unpacking
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // StaticUnpack reads the file structure and returns the matching LorretorFileBase
                // subtype. Only MessageUnpackException is wrapped, with "FileInfo" added to the
                // failure path. Other exceptions pass through unchanged.
                FileInfo = LorretorFileBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e) { throw new MessageUnpackException("FileInfo", e.FailurePath); }
        }
        #endregion
        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion

    }
    #endregion
    #region LORRETOR Vendor Extended Firmware Update Descriptor
    internal class LorretorVendorExtendedFirmwareUpdateDescriptor : StructureDescriptor<LorretorVendorExtendedFirmwareUpdate>
    {
        /// <summary>
        /// Registers the structure under its type name and a display name, with an empty
        /// description, in Categories.Misc.
        /// </summary>
        public LorretorVendorExtendedFirmwareUpdateDescriptor() : base("LorretorVendorExtendedFirmwareUpdate", "LORRETOR Vendor Extended Firmware Update", "", Categories.Misc, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new LorretorVendorExtendedFirmwareUpdate_FileInfoFieldDescriptor(),
            };
        }
    }
    #endregion
}
