using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Defines the Phy Admin - TELBEZO Action element.
    /// </summary>
    public class TelbezoActionValuePhyAdminControl : TelbezoActionValueBase, IEquatable<TelbezoActionValuePhyAdminControl>
    {
        #region Private Fields

        private TelbezoEnabledState state;

        #endregion

        #region Public Properties

        /// <summary>
        /// Get or set the State.
        /// </summary>
        public TelbezoEnabledState State
        {
            get
            {
                return state;
            }
            set
            {
                // Setting the current state again is a no-op and raises no event.
                if (value == State) return;
                state = value;
                OnPropertyChanged(new PropertyChangedEventArgs("State"));
            }
        }

        /// <summary>
        /// Determines if the frame contains a State field
        /// </summary>
        public bool HasState 
        {
            get
            {
                // The field is read as absent when the width is 128 or more, in the same way as
                // the other TELBEZO containers.
                if (widthCache >= 128) return false;
                return true;
            }
        }

        /// <summary>
        /// Returns the leaf for this particular TELBEZO Action element
        /// </summary>
        public override VarLeafAction Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // The setter never stores a value and only accepts PhyAdminControl.
                if (value != VarLeafAction.PhyAdminControl)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from PhyAdminControl");
            }
        }

        #endregion

        #region Instantiation

        /// <summary>
        /// Creates a new instance of the <see cref="TelbezoActionValuePhyAdminControl"/> structure with default settings.
        /// </summary>
        public TelbezoActionValuePhyAdminControl()
        {
            this.state = TelbezoEnabledState.Disabled;
            // Set through base because this class's Leaf setter ignores the value it is given.
            base.Leaf = VarLeafAction.PhyAdminControl;
        }

        /// <summary>
        /// Creates a new instance of the <see cref="TelbezoActionValuePhyAdminControl"/> class with the provided settings.
        /// </summary>
        public TelbezoActionValuePhyAdminControl(TelbezoEnabledState state)
            : this()
        {
            this.State = state;
        }

        #endregion

        #region External Methods

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoActionValuePhyAdminControl"/> is equal to the current instance.
        /// </summary>
        public bool Equals(TelbezoActionValuePhyAdminControl other)
        {
            if (other == null)
                return false;
            if (!base.Equals(other))
                return false;
            // State and its presence are both compared, so an instance without the field is not
            // equal to one carrying it.
            if (!this.State.Equals(other.State) || this.HasState != other.HasState)
                return false;
            return true;
        }

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoActionValueBase"/> is equal to the current instance.
        /// </summary>
        public override bool Equals(TelbezoActionValueBase other)
        {
            return other != null && typeof(TelbezoActionValuePhyAdminControl).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoActionValuePhyAdminControl)other);
        }

        /// <summary>
        /// Serializes this structure to an OAM frame.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The base header is written first; the state then follows as a 4-byte value.
            base.Pack(writer);

            // Pack the data fields
            if (HasState)
                writer.Write((UInt32)this.State);
        }

        /// <summary>
        /// Creates a copy of this structure.
        /// </summary>
        public TelbezoActionValuePhyAdminControl CloneSpecific()
        {
            TelbezoActionValuePhyAdminControl clone = new TelbezoActionValuePhyAdminControl();
            clone.State = this.State;
            return clone;
        }

        /// <summary>
        /// Calculates and returns the byte length of this structure.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Counts 4 bytes for the UInt32 state when present, matching Pack.
            if (this.HasState)
                length += 4;
            return length;
        }

        /// <summary>
        /// Deserializes the message from an OAM frame.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Unpack the data fields
            try
            {
                // The wire value is cast straight to the enum, so numbers outside its defined
                // names are kept as they are.
                if (this.HasState)
                    this.State = (TelbezoEnabledState)reader.ReadUInt32();
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("State");
            }
            // Whatever the stream holds after the state is kept as unparsed bytes.
            this.unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }

        /// <summary>
        /// Creates a copy of this structure.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        #endregion
    }
}
