/*
 * Holds a pair of IGMP frame options, one for downstream and one for upstream, and converts the
 * pair to and from a two-byte wire form. Pack writes Down then Up as one byte each, and Unpack
 * reads them back in the same order. GetByteLength reports a fixed 2. The property setters call
 * OnPropertyChanged only when the value really changes, so Unpack and Clone notify only for fields
 * that end up different. The descriptor classes expose both fields by name for generic access, and
 * they read and write through the same properties.
 */
using System;
using System.Collections.Generic;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// IGMP forwarding (capturing) options (for both directions)
    /// </summary>
    public class OltIgmpFwdConPerDir : PackableNotifyBase, ICustomType, IEquatable<OltIgmpFwdConPerDir>, ICloneable
    {
        /// <summary>
        /// Both directions start at OltIgmpFrmOpt.None and are set on the fields directly, so
        /// construction raises no change notification.
        /// </summary>
        public OltIgmpFwdConPerDir()
        {
            down = OltIgmpFrmOpt.None;
            up = OltIgmpFrmOpt.None;
        }

        /// <summary>
        /// The default constructor runs first, then each argument goes through its property, so a
        /// notification fires only for a direction that is not None.
        /// </summary>
        public OltIgmpFwdConPerDir(OltIgmpFrmOpt down, OltIgmpFrmOpt up)
        : this()
        {
            Down = down;
            Up = up;
        }

        #region Properties

        /// <summary>
        /// Downstream options
        /// </summary>
        public OltIgmpFrmOpt Down
        {
            get { return down; }
            set
            {
                // Returning early on an equal value stops repeated assignments, including those
                // made by Unpack and Clone, from calling OnPropertyChanged.
                if (value == Down) return;
                down = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Down"));
            }
        }
        private OltIgmpFrmOpt down;
        /// <summary>
        /// Upstream options
        /// </summary>
        public OltIgmpFrmOpt Up
        {
            get { return up; }
            set
            {
                if (value == Up) return;
                up = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Up"));
            }
        }
        private OltIgmpFrmOpt up;
        #endregion

        #region IEquatable

        /// <summary>
        /// Compares this instance of the class to other for equality
        /// </summary>
        /// <param name="other">The object to compare this with.</param>
        /// <returns>True if equal, false otherwise.</returns>
        public bool Equals(OltIgmpFwdConPerDir other)
        {
            if (other == null)
                return false;

            // Equality is by value over the two directions and compares nothing else.
            return (Down.Equals(other.Down)
                && Up.Equals(other.Up));
        }
        #endregion

        #region IBytePackable

        /// <summary>
        /// Packs this class instance into the given packet
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Each option is written as a single byte, Down first. Unpack and GetByteLength depend
            // on this exact two-byte layout.
            writer.Write((byte)Down);
            writer.Write((byte)Up);
        }
        #endregion

        #region FieldObjectConversions

        /// <summary>
        /// Clone the current object instance
        /// </summary>
        /// <returns>Cloned object</returns>
        public OltIgmpFwdConPerDir Clone()
        {
            OltIgmpFwdConPerDir copy = new OltIgmpFwdConPerDir();

            copy.Down = Down;
            copy.Up = Up;
            return copy;
        }
        /// <summary>
        /// Returns the packed length of the message or substructure
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            // Each direction adds 1 byte, giving 2. This count has to change together with Pack if
            // a field is added or resized.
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
            // The byte is cast to the enum without any range check, so unknown values are kept as
            // read. A read past the end of the stream becomes a MessageUnpackException naming the
            // field. If the Up read fails, Down has already been overwritten.
            try { Down = (OltIgmpFrmOpt)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Down"); }
            try { Up = (OltIgmpFrmOpt)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Up"); }
        }
        #endregion

        #region ICloneable

        /// <summary>
        /// Clone this object instance.
        /// </summary>
        /// <returns>Cloned object</returns>
        Object ICloneable.Clone()
        {
            // Returns the typed Clone, which is a new instance with both options copied.
            return Clone();
        }

        #endregion
    }

    internal class OltIgmpFwdConPerDirDescriptor : StructureDescriptor<OltIgmpFwdConPerDir>
    {
        #region Constructors

        public OltIgmpFwdConPerDirDescriptor()
            : base("OltIgmpFwdConPerDir", "OLT IGMP Fwd Con Per Dir", "IGMP forwarding (capturing) options (for both directions)", Categories.Igmp, null)
        {
        }
        #endregion

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The descriptors are listed in the same order as Pack and Unpack handle the fields.
            return new IFieldDescriptor[] {
				new OltIgmpFwdConPerDir_DownFieldDescriptor(),
				new OltIgmpFwdConPerDir_UpFieldDescriptor()
			};
        }
    }

    internal class OltIgmpFwdConPerDir_DownFieldDescriptor : FieldDescriptor<OltIgmpFrmOpt, OltIgmpFwdConPerDir>
    {
        #region Constructors

        public OltIgmpFwdConPerDir_DownFieldDescriptor()
            : base(
                "Down",
                "Down",
                "Downstream options")
        {
        }
        #endregion

        #region Accessors

        public override OltIgmpFrmOpt GetValue(OltIgmpFwdConPerDir parent)
        {
            return parent.Down;
        }

        public override void SetValue(OltIgmpFwdConPerDir parent, OltIgmpFrmOpt value)
        {
            // Assigning through the property keeps the equal-value check and change notification
            // in force for edits made through descriptors.
            parent.Down = value;
        }
        #endregion
    }

    internal class OltIgmpFwdConPerDir_UpFieldDescriptor : FieldDescriptor<OltIgmpFrmOpt, OltIgmpFwdConPerDir>
    {
        #region Constructors

        public OltIgmpFwdConPerDir_UpFieldDescriptor()
            : base(
                "Up",
                "Up",
                "Upstream options")
        {
        }
        #endregion

        #region Accessors

        public override OltIgmpFrmOpt GetValue(OltIgmpFwdConPerDir parent)
        {
            return parent.Up;
        }

        public override void SetValue(OltIgmpFwdConPerDir parent, OltIgmpFrmOpt value)
        {
            parent.Up = value;
        }
        #endregion
    }
}
