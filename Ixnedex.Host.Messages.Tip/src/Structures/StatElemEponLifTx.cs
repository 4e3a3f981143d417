using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OLTCommunications;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Classifier for EponLifTx
    /// </summary>
    public sealed class StatElemEponLifTx : StatElemBase, IEquatable<StatElemEponLifTx>
    {

        #region Fields

        private StatEponLifTx element;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StatElemEponLifTx"/> class.
        /// </summary>
        public StatElemEponLifTx()
        {
            // Starts at None so a new instance always packs a defined element.
            this.element = StatEponLifTx.None;
            // Sets the base storage directly, because the overridden Group setter stores nothing.
            base.Group = StatGroup.EponLifTx;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatElemEponLifTx"/> class.
        /// </summary>
        public StatElemEponLifTx(StatEponLifTx element) : this()
        {
            // Chains to the parameterless constructor, so the group is EponLifTx before the
            // element is set.
            this.Element = element;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Element.
        /// </summary>
        public StatEponLifTx Element
        {
            get { return element; }
            set { element = value; }
        }

        /// <summary>
        /// Gets or sets Group. Note that the StatElemEponLifTx can only be StatGroup.EponLifTx
        /// </summary>
        public override StatGroup Group
        {
            get { return base.Group; }
            // Only validates. EponLifTx is a no-op and any other group throws, keeping the group
            // fixed.
            set
            {
                if (value != StatGroup.EponLifTx)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from EponLifTx");
                }
            }
        }

        #endregion

        #region byte wrappers

        /// <summary>
        /// Gets the StatElemEponLifTx.Element as a byte
        /// </summary>
        public override byte GetIdAsByte()
        {
            // The same byte Pack writes for the element.
            return (byte)this.Element;
        }

        /// <summary>
        /// Sets the StatElemEponLifTx.Element value
        /// </summary>
        public override void SetStatId(byte id)
        {
            // Any byte is accepted, named StatEponLifTx member or not.
            this.Element = (StatEponLifTx)id;
        }

        #endregion

        #region Comparison Members

        public bool Equals(StatElemEponLifTx other)
        {
            if (other == null)
            {
                return false;
            }
            // The base comparison covers the group, then the element is compared.
            return base.Equals(other) && this.element.Equals(other.element);
        }

        public override bool Equals(StatElemBase other)
        {
            // The type check comes first, so equal element bytes in a different group never
            // compare equal.
            return (other != null) && typeof(StatElemEponLifTx).IsAssignableFrom(other.GetType()) && this.Equals((StatElemEponLifTx)other);
        }

        #endregion

        #region Pack/Unpack Methods

        public override void Pack(BinaryWriter writer)
        {
            // The element byte must follow the base fields. Unpacking reads it from that position.
            base.Pack(writer);
            writer.Write((Byte)this.Element);
        }

        #endregion

        #region Clone

        /// <summary>
        /// Clone this specific instance of StatElemEponLifTx
        /// </summary>
        public StatElemEponLifTx CloneSpecific()
        {
            // Built through the constructor, so the group comes from the type and only the element
            // is copied.
            StatElemEponLifTx temp = new StatElemEponLifTx();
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
            this.Element = (StatEponLifTx)reader.ReadByte();
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion
    }
}
