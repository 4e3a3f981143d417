using System;
using System.Linq;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.OltCommunication;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    #region Class Definition

    /// <summary>
    /// Manual loopback parameters
    /// </summary>
    public class ManualLoopbackParams : PackableNotifyBase,
                                        ICustomType,
                                        IEquatable<ManualLoopbackParams>
    {
        #region Fields

        private LoopbackLocation        loc;
        private LoopbackDirection       dir;

        #endregion

        #region Construction

        /// <summary>Constructs a new ManualLoopbackParams</summary>
        public ManualLoopbackParams()
        {
            // Both fields start at the zero value of their enum.
            this.loc                = default(LoopbackLocation);
            this.dir                = default(LoopbackDirection);
        }

        /// <summary>
        /// Constructs a new ManualLoopbackParams with values 
        /// for each property.
        /// </summary>
        /// <param name="loc">Initial value for Loc.</param>
        /// <param name="dir">Initial value for Dir.</param>
        public ManualLoopbackParams(LoopbackLocation loc, LoopbackDirection dir) :
            this()
        {
            this.Loc = loc;
            this.Dir = dir;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the loopback location
        /// </summary>
        public LoopbackLocation Loc
        {
            get { return this.loc; }
            set
            {
                // Setting an unchanged value raises no PropertyChanged event.
                if (value == this.Loc) { return; }

				this.loc = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Loc"));
            }
        }

        /// <summary>
        /// Gets or sets the loopback direction
        /// </summary>
        public LoopbackDirection Dir
        {
            get { return this.dir; }
            set
            {
                if (value == this.Dir) { return; }

				this.dir = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }

        #endregion

        #region Custom Type Support

        /// <summary>
        /// Compares the ManualLoopbackParams to another ManualLoopbackParams for equality.
        /// </summary>
        /// <param name="other">The ManualLoopbackParams to compare to.</param>
        /// <returns>True if other is equal to this; false otherwise.</returns>
        public bool Equals(ManualLoopbackParams other)
        {
            if (other == null)
            {
                return false;
            }

            return (
                this.Loc.Equals(other.Loc) &&
                this.Dir.Equals(other.Dir)
            );
        }
        
        /// <summary>
        /// Packs this ManualLoopbackParams into the specified BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack into.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
			// Location is written before direction, each as one byte, for a fixed length of 2.
			writer.Write((byte)this.Loc);
			writer.Write((byte)this.Dir);
        }

        /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public ManualLoopbackParams Clone()
        {
            ManualLoopbackParams clone = new ManualLoopbackParams();

			clone.Loc = (LoopbackLocation)this.Loc;
			clone.Dir = (LoopbackDirection)this.Dir;

            return clone;
        }

         /// <summary>
        /// Gets the length of the message
        /// </summary>
        /// <returns>The length, in bytes, of the message.</returns>
        public int GetByteLength()
        {
            int length = 0;

            length += sizeof(byte);
            length += sizeof(byte);

            return length;
        }

        /// <summary>
        /// Unpacks this ManualLoopbackParams from a BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack from.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">
        /// Thrown if the end of the stream is reached before all values 
        /// are read or if some other error occurs while reading the stream.
        /// </exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
			try
			{
                // A byte with no matching enum name is still accepted by the cast.
                this.Loc = (LoopbackLocation)reader.ReadByte();
			}
			catch (Exception ex)
			{
                // The inner exception is dropped; only the field name is reported.
                throw new MessageUnpackException("Loc");
			}
			try
			{
                this.Dir = (LoopbackDirection)reader.ReadByte();
			}
			catch (Exception ex)
			{
                throw new MessageUnpackException("Dir");
			}
        }

      /// <summary>
        /// Creates a copy of this object.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    #endregion
}
