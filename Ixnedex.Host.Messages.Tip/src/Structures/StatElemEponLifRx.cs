using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OLTCommunications;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Classifier for EponLifRx
    /// </summary>
    public sealed class StatElemEponLifRx : StatElemBase, IEquatable<StatElemEponLifRx>
    {

        #region Fields

        private StatEponLifRx element;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StatElemEponLifRx"/> class.
        /// </summary>
        public StatElemEponLifRx()
        {
            // Starts at None so a new instance always has a defined element to pack.
            this.element = StatEponLifRx.None;
            // Sets the base storage directly, because the overridden Group setter only validates
            // and stores nothing.
            base.Group = StatGroup.EponLifRx;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatElemEponLifRx"/> class.
        /// </summary>
        public StatElemEponLifRx(StatEponLifRx element) : this()
        {
            // Runs the parameterless constructor first, so the group is EponLifRx before the
            // element is assigned.
            this.Element = element;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Element.
        /// </summary>
        public StatEponLifRx Element
        {
            get { return element; }
            set { element = value; }
        }

        /// <summary>
        /// Gets or sets Group. Note that the StatElemEponLifRx can only be StatGroup.EponLifRx
        /// </summary>
        public override StatGroup Group
        {
            get { return base.Group; }
            // Only validates. EponLifRx is accepted without change and any other group throws.
            set
            {
                if (value != StatGroup.EponLifRx)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from EponLifRx");
                }
            }
        }

        #endregion

        #region byte wrappers

        /// <summary>
        /// Gets the StatElemEponLifRx.Element as a byte
        /// </summary>
        public override byte GetIdAsByte()
        {
            // The same byte Pack writes for the element.
            return (byte)this.Element;
        }

        /// <summary>
        /// Sets the StatElemEponLifRx.Element value
        /// </summary>
        public override void SetStatId(byte id)
        {
            // Any byte is accepted, named StatEponLifRx member or not.
            this.Element = (StatEponLifRx)id;
        }

        #endregion

        #region Comparison Members

        public bool Equals(StatElemEponLifRx other)
        {
            if (other == null)
            {
                return false;
            }
            // The group is covered by the base comparison, then the element is compared.
            return base.Equals(other) && this.element.Equals(other.element);
        }

        public override bool Equals(StatElemBase other)
        {
            // The type is checked first, so another group's identifier with the same element byte
            // is never equal.
            return (other != null) && typeof(StatElemEponLifRx).IsAssignableFrom(other.GetType()) && this.Equals((StatElemEponLifRx)other);
        }

        #endregion

        #region Pack/Unpack Methods

        public override void Pack(BinaryWriter writer)
        {
            // The element byte must follow the base fields. UnpackClassifiedFields reads it from
            // that position.
            base.Pack(writer);
            writer.Write((Byte)this.Element);
        }

        #endregion

        #region Clone

        /// <summary>
        /// Clone this specific instance of StatElemEponLifRx
        /// </summary>
        public StatElemEponLifRx CloneSpecific()
        {
            // Built through the constructor, so the group is set by type and only the element is
            // copied.
            StatElemEponLifRx temp = new StatElemEponLifRx();
            temp.Element = this.Element;
            return temp;
        }

        #endregion

        #region IMessage Members

        /// <summary>
        /// The element adds one byte to the base length.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length = 0;
            length += 1;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Reads one byte, mirroring Pack, with no range check.
            this.Element = (StatEponLifRx)reader.ReadByte();
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion
    }
}
