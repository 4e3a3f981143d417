using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OLTCommunications;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Classifier for EponMacTx
    /// </summary>
    public sealed class StatElemEponMacTx : StatElemBase, IEquatable<StatElemEponMacTx>
    {

        #region Fields

        private StatEponMacTx element;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StatElemEponMacTx"/> class.
        /// </summary>
        public StatElemEponMacTx()
        {
            // Starts at None so a new instance always packs a defined element.
            this.element = StatEponMacTx.None;
            // Sets the base storage directly, because the overridden Group setter stores nothing.
            base.Group = StatGroup.EponMacTx;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatElemEponMacTx"/> class.
        /// </summary>
        public StatElemEponMacTx(StatEponMacTx element) : this()
        {
            // Chains to the parameterless constructor, so the group is EponMacTx before the
            // element is set.
            this.Element = element;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Element.
        /// </summary>
        public StatEponMacTx Element
        {
            get { return element; }
            set { element = value; }
        }

        /// <summary>
        /// Gets or sets Group. Note that the StatElemEponMacTx can only be StatGroup.EponMacTx
        /// </summary>
        public override StatGroup Group
        {
            get { return base.Group; }
            // Only validates. EponMacTx is a no-op and any other group throws.
            set
            {
                if (value != StatGroup.EponMacTx)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from EponMacTx");
                }
            }
        }

        #endregion

        #region byte wrappers

        /// <summary>
        /// Gets the StatElemEponMacTx.Element as a byte
        /// </summary>
        public override byte GetIdAsByte()
        {
            // The same byte Pack writes for the element.
            return (byte)this.Element;
        }

        /// <summary>
        /// Sets the StatElemEponMacTx.Element value
        /// </summary>
        public override void SetStatId(byte id)
        {
            // Any byte is accepted, named StatEponMacTx member or not.
            this.Element = (StatEponMacTx)id;
        }

        #endregion

        #region Comparison Members

        public bool Equals(StatElemEponMacTx other)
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
            // The type check comes first, so equal element bytes in another group never compare
            // equal.
            return (other != null) && typeof(StatElemEponMacTx).IsAssignableFrom(other.GetType()) && this.Equals((StatElemEponMacTx)other);
        }

        #endregion

        #region Pack/Unpack Methods

        public override void Pack(BinaryWriter writer)
        {
            // The element byte must follow the base fields. Unpacking reads it in that position.
            base.Pack(writer);
            writer.Write((Byte)this.Element);
        }

        #endregion

        #region Clone

        /// <summary>
        /// Clone this specific instance of StatElemEponMacTx
        /// </summary>
        public StatElemEponMacTx CloneSpecific()
        {
            // Built through the constructor, so the group is set by type and only the element is
            // copied.
            StatElemEponMacTx temp = new StatElemEponMacTx();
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
            this.Element = (StatEponMacTx)reader.ReadByte();
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion
    }
}
