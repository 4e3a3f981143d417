using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OLTCommunications;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Classifier for Dos
    /// </summary>
    public sealed class StatElemDos : StatElemBase, IEquatable<StatElemDos>
    {

        #region Fields

        /// <summary>
        /// Holds the element code. On the wire it is one byte after the base fields.
        /// </summary>
        private StatDos element;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StatElemDos"/> class.
        /// </summary>
        public StatElemDos()
        {
            // Starts at None so a new instance always has a defined element to pack.
            this.element = StatDos.None;
            // Writes the base storage directly. The overridden Group setter below only validates
            // and stores nothing, so the group is set here.
            base.Group = StatGroup.Dos;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatElemDos"/> class.
        /// </summary>
        public StatElemDos(StatDos element) : this()
        {
            // Chains to the parameterless constructor first, so the group is already Dos when the
            // element is set.
            this.Element = element;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Element.
        /// </summary>
        public StatDos Element
        {
            get { return element; }
            set { element = value; }
        }

        /// <summary>
        /// Gets or sets Group. Note that the StatElemDos can only be StatGroup.Dos
        /// </summary>
        public override StatGroup Group
        {
            get { return base.Group; }
            // Only validates. Assigning Dos has no effect and any other group throws, so the group
            // stays fixed to this class.
            set
            {
                if (value != StatGroup.Dos)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Dos");
                }
            }
        }

        #endregion

        #region byte wrappers

        /// <summary>
        /// Gets the StatElemDos.Element as a byte
        /// </summary>
        public override byte GetIdAsByte()
        {
            // The same single byte that Pack writes for the element.
            return (byte)this.Element;
        }

        /// <summary>
        /// Sets the StatElemDos.Element value
        /// </summary>
        public override void SetStatId(byte id)
        {
            // Any byte is accepted, including one with no named StatDos member.
            this.Element = (StatDos)id;
        }

        #endregion

        #region Comparison Members

        public bool Equals(StatElemDos other)
        {
            if (other == null)
            {
                return false;
            }
            // The base comparison covers the shared part, including the group. The element is
            // compared after it.
            return base.Equals(other) && this.element.Equals(other.element);
        }

        public override bool Equals(StatElemBase other)
        {
            // The exact type is checked before the element. A different statistic type with the
            // same element byte never compares equal.
            return (other != null) && typeof(StatElemDos).IsAssignableFrom(other.GetType()) && this.Equals((StatElemDos)other);
        }

        #endregion

        #region Pack/Unpack Methods

        public override void Pack(BinaryWriter writer)
        {
            // Order matters: the element byte must follow whatever the base writes.
            // UnpackClassifiedFields reads it back in that position.
            base.Pack(writer);
            writer.Write((Byte)this.Element);
        }

        #endregion

        #region Clone

        /// <summary>
        /// Clone this specific instance of StatElemDos
        /// </summary>
        public StatElemDos CloneSpecific()
        {
            // Built through the constructor, so the group comes from the type and only the element
            // is copied.
            StatElemDos temp = new StatElemDos();
            temp.Element = this.Element;
            return temp;
        }

        #endregion

        #region IMessage Members

        /// <summary>
        /// One byte for the element, on top of what the base counts.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 1;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Reads exactly one byte, mirroring Pack, with no range check on the value.
            this.Element = (StatDos)reader.ReadByte();
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion
    }
}
