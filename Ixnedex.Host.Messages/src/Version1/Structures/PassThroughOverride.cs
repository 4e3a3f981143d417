/*
 * Describes one pass-through override, a VLAN ID paired with the PassThroughAction to apply to it,
 * packed as 3 bytes. Descriptor classes let the message framework access both fields. A new
 * instance defaults to a VID of 0 and DropHardware. Setters raise PropertyChanged only on a
 * change, and Pack and Unpack handle Vid then Action in the same order.
 */
namespace Ixnedex.Host.Messages.Version1.Structures
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using Utilities;
    using Ixnedex.Host.MessageFramework;


    public class PassThroughOverride : PackableNotifyBase, ICustomType, IEquatable<PassThroughOverride>
    {
        private ushort vid = 0;
        /// <summary>
        /// The field initializer is the zero enum value, but the constructor replaces it with
        /// DropHardware, which becomes the default action.
        /// </summary>
        private PassThroughAction action = 0;

        public PassThroughOverride()
        {
            vid = 0;
            action = PassThroughAction.DropHardware;
        }

        /// <summary>
        /// Runs the default constructor first, so passing DropHardware as the action raises no
        /// notification.
        /// </summary>
        public PassThroughOverride(ushort vid, PassThroughAction action) : this()
        {
            this.Vid = vid;
            this.Action = action;
        }

        public ushort Vid
        {
            get { return this.vid; }
            set 
            {
                if (value != this.Vid)
                {
                    vid = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
                }
            }
        }
        public PassThroughAction Action
        {
            get { return this.action; }
            set 
            {
                if (value != this.Action)
                {
                    action = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Action"));
                }
            }
        }
        

        #region ICustomType Members

        /// <summary>
        /// Null yields false; otherwise the VID and the action must both match.
        /// </summary>
        public bool Equals(PassThroughOverride other)
        {
            if (null == other)
                return false;
            if (!Vid.Equals(other.Vid))
                return false;
            if (!Action.Equals(other.Action))
                return false;
            return true;
        }
        
        /// <summary>
        /// Vid goes out as two little-endian bytes and Action as one byte. For example, VID 300
        /// packs as 2C 01 followed by the action byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(Vid);
            writer.Write((byte)Action);
        }

        /// <summary>
        /// Copies through the setters onto a fresh instance whose action starts at DropHardware.
        /// </summary>
        public PassThroughOverride Clone()
        {
            var clone = new PassThroughOverride();
            clone.Vid = Vid;
            clone.Action = Action;
            return clone;
        }

        /// <summary>
        /// Two bytes for Vid plus 1 for Action, 3 in all.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += 2;
            length += 1;
            return length;
        }

        /// <summary>
        /// Reads follow the order in Pack. A failed read becomes a MessageUnpackException naming
        /// the field, and Vid is already updated if only the Action read fails.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { Vid = reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Vid"); }
            try { Action = (PassThroughAction)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Action"); }
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

    }

    internal class PassThroughOverrideDescriptor : StructureDescriptor<PassThroughOverride>
    {
        public PassThroughOverrideDescriptor() : base("PassThroughOverride", "Pass Through Override", "Single pass-through override (per VID)", Categories.Orphan, null) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // The fields are listed in the same order Pack writes them.
            return new IFieldDescriptor[]
            {
                new PassThroughOverride_VidFieldDescriptor(),
                new PassThroughOverride_ActionFieldDescriptor()
            };
        }
    }

    internal class PassThroughOverride_VidFieldDescriptor : FieldDescriptor<ushort, PassThroughOverride>
    {
        public PassThroughOverride_VidFieldDescriptor() : base("Vid", "Vid", "VLAN ID to override") { }

        public override ushort GetValue(PassThroughOverride parent) { return parent.Vid; }

        public override void SetValue(PassThroughOverride parent, ushort value) { parent.Vid = value; }
    }

    internal class PassThroughOverride_ActionFieldDescriptor : FieldDescriptor<PassThroughAction, PassThroughOverride>
    {
        public PassThroughOverride_ActionFieldDescriptor() : base("Action", "Action", "Action to override with") { }

        public override PassThroughAction GetValue(PassThroughOverride parent) { return parent.Action; }

        public override void SetValue(PassThroughOverride parent, PassThroughAction value) { parent.Action = value; }
    }
}
