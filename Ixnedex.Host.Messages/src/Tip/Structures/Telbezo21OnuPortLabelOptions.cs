#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// TELBEZO 2.1 ONU Port Label Options
    /// </summary>
    public class Telbezo21OnuPortLabelOptions : PackableNotifyBase, ICustomType, IEquatable<Telbezo21OnuPortLabelOptions>
    {
        #region Instance Members

        #region Property Backing Fields

        private Byte cascadeSlot;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructs a new <see cref="Telbezo21OnuPortLabelOptions"/> and
        /// initializes all properties to their default values.
        /// </summary>
        public Telbezo21OnuPortLabelOptions()
        {
            cascadeSlot = 0;
        }

        /// <summary>
        /// Constructs a new <see cref="Telbezo21OnuPortLabelOptions"/>, initializing all of its
        /// properties to the supplied values.
        /// </summary>
        /// <param name="cascadeSlot"></param>
        public Telbezo21OnuPortLabelOptions(
            Byte cascadeSlot)
            : this()
        {
            CascadeSlot = cascadeSlot;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Slot of Index
        /// </summary>
        public Byte CascadeSlot
        {
            get
            {
                return cascadeSlot;
            }

            set
            {
                // Setting the same slot value raises no PropertyChanged event.
                if (value == CascadeSlot)
                    return;

                cascadeSlot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CascadeSlot"));
            }
        }
        #endregion

        #region IEquatable<Telbezo21OnuPortLabelOptions> Members

        /// <summary>
        /// Equality based on field-by-field comparison
        /// </summary>
        /// <param name="other">The other class instance</param>
        /// <returns>True if the other class instance's fields all have
        /// values equal to this class instance's respective fields' 
        /// values; False otherwise.</returns>
        public bool Equals(Telbezo21OnuPortLabelOptions other)
        {
            if (other == null)
                return false;

            return
                (CascadeSlot.Equals(other.CascadeSlot));
        }

        #endregion

        #region Methods
        /// <summary>
        /// Packs this instance into a stream
        /// </summary>
        /// <param name="writer">The binary writer given access to the underlying
        /// stream</param>
        public override void Pack(BinaryWriter writer)
        {
            // The structure is a single byte on the wire, which GetByteLength reports as 1.
            writer.Write(CascadeSlot);
        }

        /// <summary>
        /// Performs a shallow field-by-field clone of this instance.
        /// </summary>
        /// <returns>A clone of all of this instance's public field values.</returns>
        public Telbezo21OnuPortLabelOptions Clone()
        {
            // A single byte value is copied, so this clone shares no state with the original.
            Telbezo21OnuPortLabelOptions clone = new Telbezo21OnuPortLabelOptions();
            clone.CascadeSlot = CascadeSlot;

            return clone;
        }

        /// <summary>
        /// Retrieves the number of bytes to encode this
        /// instance.
        /// </summary>
        /// <returns>Number of bytes needed to encode this
        /// instance.</returns>
        public Int32 GetByteLength()
        {
            int byteLength = 0;

            // The encoded length is fixed at 1 byte whatever the slot value.
            byteLength += sizeof(Byte);     // CascadeSlot

            return byteLength;
        }

        /// <summary>
        /// Unpacks this instance from a stream
        /// </summary>
        /// <param name="reader">The binary reader given access to the underlying
        /// stream</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // A stream that ends before this byte surfaces as a MessageUnpackException naming
                // CascadeSlot, whatever the underlying exception was.
                CascadeSlot = reader.ReadByte();
            }
            catch (Exception e)
            {
                throw new MessageUnpackException("CascadeSlot");
            }
        }
        #endregion

        #region ICloneable members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #endregion
    }

    /// <summary>
    /// Editor metadata for the options structure, which exposes its one field.
    /// </summary>
    internal class Telbezo21OnuPortLabelOptionsDescriptor : StructureDescriptor<Telbezo21OnuPortLabelOptions>
    {
        public Telbezo21OnuPortLabelOptionsDescriptor()
            : base("Telbezo21OnuPortLabelOptions",
            "TELBEZO 2.1 ONU Port Label Options",
			"TELBEZO 2.1 ONU Port Label Options",
			Categories.Telbezo)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new Telbezo21OnuPortLabelOptions_CascadeSlotFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Editor accessor for the cascade slot; both reading and setting the value are allowed.
    /// </summary>
    internal class Telbezo21OnuPortLabelOptions_CascadeSlotFieldDescriptor :
		FieldDescriptor<Byte, Telbezo21OnuPortLabelOptions>
    {
        public Telbezo21OnuPortLabelOptions_CascadeSlotFieldDescriptor()
            : base("CascadeSlot",
                   "Cascade Slot",
			       "Slot of Index")
        {
        }

        public override Byte GetValue(Telbezo21OnuPortLabelOptions parent)
        {
            return parent.CascadeSlot;
        }

        public override void SetValue(Telbezo21OnuPortLabelOptions parent, Byte value)
        {
            parent.CascadeSlot = value;
        }
    }
}
