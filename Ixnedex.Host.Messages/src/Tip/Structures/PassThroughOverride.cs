/*
 * Represents one pass-through override, which pairs a 16-bit VLAN ID with a PassThroughAction, and
 * packs it into three bytes: the VID, then the action as one byte. Property setters raise
 * PropertyChanged only on real changes. Unpack reads the fields back in the same order and reports
 * which one failed, and equality and cloning compare and copy both fields.
 */
using System;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class PassThroughOverride : MessageFramework.PackableNotifyBase, MessageFramework.ICustomType, ICloneable, IEquatable<PassThroughOverride>
    {
        private UInt16 vid;
        /// <summary>
        /// Defaults to DropHardware, so together with Vid 0 this is the value an override holds
        /// before anything is set.
        /// </summary>
        private PassThroughAction action;

        public PassThroughOverride()
        {
            this.vid = 0;
            this.action = PassThroughAction.DropHardware;
        }

        /// <summary>
        /// Chains to the default constructor and then assigns through the properties, so
        /// PropertyChanged fires only for values that differ from 0 and DropHardware.
        /// </summary>
        public PassThroughOverride(UInt16 vid, PassThroughAction action)
            : this()
        {
            this.Vid = vid;
            this.Action = action;
        }

        #region Properties
        /// <summary>
        /// Vid
        /// uint16 VLAN ID to override
        /// </summary>
        public UInt16 Vid
        {
            get { return this.vid; }
            set
            {
                // An equal value returns early, so no PropertyChanged is raised.
                if (value == this.Vid)
                    return;
                this.vid = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Vid"));
            }
        }

        /// <summary>
        /// Action
        /// PassThroughAction Action to override with
        /// </summary>
        public PassThroughAction Action
        {
            get { return this.action; }
            set
            {
                if (value == this.Action)
                    return;
                this.action = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Action"));
            }
        }


        #endregion //Properties
        #region IEquatable<PassThroughOverride> Members

        public bool Equals(PassThroughOverride other)
        {
            if (object.ReferenceEquals(other, null))
                return false;
            // Both Vid and Action must match.
            return this.Vid.Equals(other.Vid) 
                && this.Action.Equals(other.Action);
        }

        #endregion

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // BinaryWriter writes the UInt16 little-endian, so Vid 100 becomes the bytes 0x64
            // 0x00, and the action follows as a single byte after the cast.
            writer.Write(this.Vid);
            writer.Write((byte)this.Action);
        }

        #region ICloneable<PassThroughOverride> Members
        public PassThroughOverride Clone()
        {
            PassThroughOverride clone = new PassThroughOverride();
            clone.Vid = this.Vid;
            clone.Action = this.Action;

            return clone;
        }

        #endregion
        #region Utilities.IHasByteLength Members

        public int GetByteLength()
        {
            int length = 0;
            length += 2;
            // Two bytes for Vid plus one for Action gives 3, which matches what Pack writes.
            length += 1;
            
            return length;
        }

        #endregion

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Each field has its own try block so the exception names the field that failed,
                // and Vid is already set before Action is read.
                this.Vid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Vid");
            }
            try
            {
                // The byte read is cast straight to PassThroughAction, mirroring the byte cast in
                // Pack.
                this.Action = (PassThroughAction)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageFramework.MessageUnpackException("Action");
            }
        }
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }
}
