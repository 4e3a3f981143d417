using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OLTCommunications;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Classifier for EponMacRx
    /// </summary>
    public sealed class StatElemEponMacRx : StatElemBase, IEquatable<StatElemEponMacRx>
    {

        #region Fields

        private StatEponMacRx element;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StatElemEponMacRx"/> class.
        /// </summary>
        public StatElemEponMacRx()
        {
            // Starts at None so a new instance always packs a defined element.
            this.element = StatEponMacRx.None;
            // Sets the base storage directly, because the overridden Group setter stores nothing.
            base.Group = StatGroup.EponMacRx;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatElemEponMacRx"/> class.
        /// </summary>
        public StatElemEponMacRx(StatEponMacRx element) : this()
        {
            // Chains to the parameterless constructor, so the group is EponMacRx before the
            // element is set.
            this.Element = element;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Element.
        /// </summary>
        public StatEponMacRx Element
        {
            get { return element; }
            set { element = value; }
        }

        /// <summary>
        /// Gets or sets Group. Note that the StatElemEponMacRx can only be StatGroup.EponMacRx
        /// </summary>
        public override StatGroup Group
        {
            get { return base.Group; }
            // Only validates. EponMacRx is a no-op and any other group throws.
            set
            {
                if (value != StatGroup.EponMacRx)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from EponMacRx");
                }
            }
        }

        #endregion

        #region byte wrappers

        /// <summary>
        /// Gets the StatElemEponMacRx.Element as a byte
        /// </summary>
        public override byte GetIdAsByte()
        {
            // The same byte Pack writes for the element.
            return (byte)this.Element;
        }

        /// <summary>
        /// Sets the StatElemEponMacRx.Element value
        /// </summary>
        public override void SetStatId(byte id)
        {
            // Any byte is accepted, named StatEponMacRx member or not.
            this.Element = (StatEponMacRx)id;
        }

        #endregion

        #region Comparison Members

        public bool Equals(StatElemEponMacRx other)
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
            // The type check comes first, so another group's identifier with the same byte is
            // never equal.
            return (other != null) && typeof(StatElemEponMacRx).IsAssignableFrom(other.GetType()) && this.Equals((StatElemEponMacRx)other);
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
        /// Clone this specific instance of StatElemEponMacRx
        /// </summary>
        public StatElemEponMacRx CloneSpecific()
        {
            // Built through the constructor, so the group is set by type and only the element is
            // copied.
            StatElemEponMacRx temp = new StatElemEponMacRx();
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
            this.Element = (StatEponMacRx)reader.ReadByte();
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion
    }
}
