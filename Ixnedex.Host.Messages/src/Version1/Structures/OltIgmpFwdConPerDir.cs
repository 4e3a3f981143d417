/*
 * Holds the downstream and upstream OltIgmpFrmOpt settings as one structure that packs to two
 * bytes, and describes it to the message framework. Each property setter raises a change
 * notification only when the value differs. Pack writes Down then Up, and Unpack reads them in the
 * same order through the setters. GetByteLength must stay equal to the bytes Pack writes, and the
 * descriptor classes expose the two fields, in that order, through get and set methods.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using Utilities;
    using Ixnedex.Host.MessageFramework;


    public class OltIgmpFwdConPerDir : PackableNotifyBase, ICustomType, IEquatable<OltIgmpFwdConPerDir>
    {
        /// <summary>
        /// Both fields start as the zero enum value, and the default constructor then sets each to
        /// None.
        /// </summary>
        private OltIgmpFrmOpt down = 0;
        private OltIgmpFrmOpt up = 0;

        public OltIgmpFwdConPerDir()
        {
            down = OltIgmpFrmOpt.None;
            up = OltIgmpFrmOpt.None;
        }

        /// <summary>
        /// Chains to the default constructor first, so both directions start at None and assigning
        /// None here raises no change notification.
        /// </summary>
        public OltIgmpFwdConPerDir(OltIgmpFrmOpt down, OltIgmpFrmOpt up) : this()
        {
            this.Down = down;
            this.Up = up;
        }

        public OltIgmpFrmOpt Down
        {
            get { return this.down; }
            set 
            {
                // Comparing against the current value keeps a repeated assignment of the same
                // option from raising PropertyChanged.
                if (value != this.Down)
                {
                    down = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Down"));
                }
            }
        }
        public OltIgmpFrmOpt Up
        {
            get { return this.up; }
            set 
            {
                if (value != this.Up)
                {
                    up = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Up"));
                }
            }
        }
        

        #region ICustomType Members

        /// <summary>
        /// Null yields false; otherwise both directions must match, each compared through the
        /// enum's Equals.
        /// </summary>
        public bool Equals(OltIgmpFwdConPerDir other)
        {
            if (null == other)
                return false;
            if (!Down.Equals(other.Down))
                return false;
            if (!Up.Equals(other.Up))
                return false;
            return true;
        }
        
        /// <summary>
        /// Each option is cast to a single byte, Down before Up. Unpack expects this exact order,
        /// so reordering either side breaks round-trips.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)Down);
            writer.Write((byte)Up);
        }

        public OltIgmpFwdConPerDir Clone()
        {
            var clone = new OltIgmpFwdConPerDir();
            clone.Down = Down;
            clone.Up = Up;
            return clone;
        }

        /// <summary>
        /// One byte per direction, 2 in all, matching the two writes in Pack.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 1;
            length += 1;
            return length;
        }

        /// <summary>
        /// Any read failure, such as the stream ending early, is rethrown as MessageUnpackException
        /// naming the field. If the Up read fails, Down has already been assigned and notified, so
        /// the object is left partly updated.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { Down = (OltIgmpFrmOpt)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Down"); }
            try { Up = (OltIgmpFrmOpt)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Up"); }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone, so both routes
        /// produce the same copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

    }

    internal class OltIgmpFwdConPerDirDescriptor : StructureDescriptor<OltIgmpFwdConPerDir>
    {
        public OltIgmpFwdConPerDirDescriptor() : base("OltIgmpFwdConPerDir", "OLT IGMP Fwd Con Per Dir", "IGMP forwarding (capturing) options (for both directions)", Categories.Igmp, null) { }

        /// <summary>
        /// A new array is returned on each call; the order Down then Up matches the wire order in
        /// Pack.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OltIgmpFwdConPerDir_DownFieldDescriptor(),
                new OltIgmpFwdConPerDir_UpFieldDescriptor()
            };
        }
    }

    internal class OltIgmpFwdConPerDir_DownFieldDescriptor : FieldDescriptor<OltIgmpFrmOpt, OltIgmpFwdConPerDir>
    {
        public OltIgmpFwdConPerDir_DownFieldDescriptor() : base("Down", "Down", "Downstream options") { }

        public override OltIgmpFrmOpt GetValue(OltIgmpFwdConPerDir parent) { return parent.Down; }

        public override void SetValue(OltIgmpFwdConPerDir parent, OltIgmpFrmOpt value) { parent.Down = value; }
    }

    internal class OltIgmpFwdConPerDir_UpFieldDescriptor : FieldDescriptor<OltIgmpFrmOpt, OltIgmpFwdConPerDir>
    {
        public OltIgmpFwdConPerDir_UpFieldDescriptor() : base("Up", "Up", "Upstream options") { }

        public override OltIgmpFrmOpt GetValue(OltIgmpFwdConPerDir parent) { return parent.Up; }

        public override void SetValue(OltIgmpFwdConPerDir parent, OltIgmpFrmOpt value) { parent.Up = value; }
    }
}
