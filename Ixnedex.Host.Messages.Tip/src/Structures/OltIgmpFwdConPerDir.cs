/*
 * Pairs IGMP frame options for the downstream and upstream directions and packs them as exactly
 * two bytes, Down first and Up second. Unpack reads them back in the same order, and GetByteLength
 * always reports 2. The descriptor exposes Down and Up as settable fields in that same order.
 * Equality compares both directions and nothing else.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures {
    #region Structure

    /// <summary>
    /// Fixed-size, with no length prefix: each direction is one byte holding OltIgmpFrmOpt bits.
    /// </summary>
    public sealed class OltIgmpFwdConPerDir : PackableBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltIgmpFwdConPerDir>
    {
        private OltIgmpFrmOpt down;
        private OltIgmpFrmOpt up;

        /// <summary>
        /// Both directions start as None, so a default instance packs as two zero bytes.
        /// </summary>
        public OltIgmpFwdConPerDir()
        {
            down = OltIgmpFrmOpt.None;
            up = OltIgmpFrmOpt.None;
        }
        public OltIgmpFwdConPerDir(OltIgmpFrmOpt down, OltIgmpFrmOpt up) : this() {
            Down = down;
            Up = up;
        }
        public OltIgmpFrmOpt Down { get { return down; } set { down = value; } }
        public OltIgmpFrmOpt Up { get { return up; } set { up = value; } }
        public bool Equals(OltIgmpFwdConPerDir other) {
            if (null == other) {
                return false;
            }
            if (Down.Equals(other.Down)) {
                if (Up.Equals(other.Up)) {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The enum is byte-based, so each cast writes one byte. Down set to DoNotProcessFrame with
        /// FwdIfJoined and Up set to None pack as 0x03 then 0x00.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            writer.Write((Byte)Down);
            writer.Write((Byte)Up);
        }
        /// <summary>
        /// Returns a typed copy; the explicit ICloneable.Clone below hands back the same copy as
        /// Object.
        /// </summary>
        public OltIgmpFwdConPerDir Clone()
        {
            OltIgmpFwdConPerDir copy = new OltIgmpFwdConPerDir();

            copy.Down = Down;
            copy.Up = Up;

            return copy;
        }
        /// <summary>
        /// Always 2, one byte per direction, matching Pack and Unpack.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 length = 0;
            length += 1;
            length += 1;
            return length;
        }
        /// <summary>
        /// Each byte is cast straight to OltIgmpFrmOpt without checking, so bits outside the three
        /// defined options are kept as read.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
            Down = (OltIgmpFrmOpt)reader.ReadByte();
            Up = (OltIgmpFrmOpt)reader.ReadByte();
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }
}

    #endregion

    #region Descriptor

    /// <summary>
    /// Describes the two-direction option pair. There is no length field.
    /// </summary>
    internal sealed class OltIgmpFwdConPerDirDescriptor : StructureDescriptor<OltIgmpFwdConPerDir>
    {
        public override String ShortName { get { return "OltIgmpFwdConPerDir"; } }
        public override String LongName { get { return "OLT IGMP Fwd Con Per Dir"; } }
        public override String Description { get { return "IGMP forwarding (capturing) options (for both directions)"; } }

        public override ICategory Category { get { return Categories.Igmp; } }
        public override ILengthFieldInfo LengthFieldInfo
        {
            get
            {
                // no length
                return null;
            }
        }
        /// <summary>
        /// Down is listed before Up, the same order used on the wire.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields() {
            return new IFieldDescriptor[] {
                new DownFieldDescriptor(),
                new UpFieldDescriptor(),
            };
        }

		#region Fields

        /// <summary>
        /// Gets and sets Down. A null parent throws ArgumentNullException and any other parent type
        /// throws ArgumentException.
        /// </summary>
        private sealed class DownFieldDescriptor : FieldDescriptor<OltIgmpFrmOpt>
        {
            public override String ShortName { get { return "Down"; } }
            public override String LongName { get { return "Down"; } }
            public override String Description { get { return "Downstream options"; } }

            public override OltIgmpFrmOpt GetValue(Object parent) {
                if (null == parent) { throw new ArgumentNullException("parent"); }
                if (null != parent && typeof(OltIgmpFwdConPerDir).IsAssignableFrom(parent.GetType())) { return ((OltIgmpFwdConPerDir)parent).Down; } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
            public override void SetValue(Object parent, OltIgmpFrmOpt value) {
                if (null == parent) { throw new ArgumentNullException("parent"); }
                if (null != parent && typeof(OltIgmpFwdConPerDir).IsAssignableFrom(parent.GetType())) { ((OltIgmpFwdConPerDir)parent).Down = value;  } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }

        /// <summary>
        /// Same checks as the Down accessor, applied to Up.
        /// </summary>
        private sealed class UpFieldDescriptor : FieldDescriptor<OltIgmpFrmOpt>
        {
            public override String ShortName { get { return "Up"; } }
            public override String LongName { get { return "Up"; } }
            public override String Description { get { return "Upstream options"; } }

            public override OltIgmpFrmOpt GetValue(Object parent) {
                if (null == parent) { throw new ArgumentNullException("parent"); }
                if (null != parent && typeof(OltIgmpFwdConPerDir).IsAssignableFrom(parent.GetType())) { return ((OltIgmpFwdConPerDir)parent).Up; } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
            public override void SetValue(Object parent, OltIgmpFrmOpt value) {
                if (null == parent) { throw new ArgumentNullException("parent"); }
                if (null != parent && typeof(OltIgmpFwdConPerDir).IsAssignableFrom(parent.GetType())) { ((OltIgmpFwdConPerDir)parent).Up = value;  } else { throw new ArgumentException("parent was not of correct type for this field"); }
            }
        }

        #endregion
    }

    #endregion
}
