/*
 * Identifies one statistic of the IgmpDomain group. The group is fixed to StatGroup.IgmpDomain at
 * construction, and only the StatIgmpDomain element varies. Pack writes the base part and then the
 * element as one byte, UnpackClassifiedFields reads that byte back, and GetSpecificByteLength
 * counts it, so these three must change together.
 */
using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.OLTCommunications;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Classifier for IgmpDomain
    /// </summary>
    public sealed class StatElemIgmpDomain : StatElemBase, IEquatable<StatElemIgmpDomain>
    {

        #region Fields

        private StatIgmpDomain element;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="StatElemIgmpDomain"/> class.
        /// </summary>
        public StatElemIgmpDomain()
        {
            this.element = StatIgmpDomain.None;
            // Goes through base.Group because the overridden setter below stores nothing, and this
            // is the only place in the class that writes the fixed group.
            base.Group = StatGroup.IgmpDomain;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatElemIgmpDomain"/> class.
        /// </summary>
        public StatElemIgmpDomain(StatIgmpDomain element) : this()
        {
            this.Element = element;
        }


        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets Element.
        /// </summary>
        public StatIgmpDomain Element
        {
            get { return element; }
            set { element = value; }
        }

        /// <summary>
        /// Gets or sets Group. Note that the StatElemIgmpDomain can only be StatGroup.IgmpDomain
        /// </summary>
        public override StatGroup Group
        {
            get { return base.Group; }
            // Any other group is rejected with MessageFrameworkOperationException. Setting
            // IgmpDomain again is accepted but writes nothing.
            set
            {
                if (value != StatGroup.IgmpDomain)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IgmpDomain");
                }
            }
        }

        #endregion

        #region byte wrappers

        /// <summary>
        /// Gets the StatElemIgmpDomain.Element as a byte
        /// </summary>
        public override byte GetIdAsByte()
        {
            // The element is narrowed to one byte, so only element values from 0 to 255 survive a
            // round trip through SetStatId.
            return (byte)this.Element;
        }

        /// <summary>
        /// Sets the StatElemIgmpDomain.Element value
        /// </summary>
        public override void SetStatId(byte id)
        {
            // Any byte is accepted, because the enum cast does not check that it names a defined
            // StatIgmpDomain member.
            this.Element = (StatIgmpDomain)id;
        }

        #endregion

        #region Comparison Members

        public bool Equals(StatElemIgmpDomain other)
        {
            if (other == null)
            {
                return false;
            }
            // Both the base comparison and the element must match.
            return base.Equals(other) && this.element.Equals(other.element);
        }

        public override bool Equals(StatElemBase other)
        {
            // The class is sealed, so the type test passes only for StatElemIgmpDomain, and any
            // other StatElemBase, such as StatElemDos, compares unequal.
            return (other != null) && typeof(StatElemIgmpDomain).IsAssignableFrom(other.GetType()) && this.Equals((StatElemIgmpDomain)other);
        }

        #endregion

        #region Pack/Unpack Methods

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The element byte comes after whatever base.Pack wrote.
            writer.Write((Byte)this.Element);
        }

        #endregion

        #region Clone

        /// <summary>
        /// Clone this specific instance of StatElemIgmpDomain
        /// </summary>
        public StatElemIgmpDomain CloneSpecific()
        {
            // The constructor already sets the group, so only Element needs copying.
            StatElemIgmpDomain temp = new StatElemIgmpDomain();
            temp.Element = this.Element;
            return temp;
        }

        #endregion

        #region IMessage Members

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // This is one byte for Element, the only byte Pack adds after base.Pack.
            length += 1;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.Element = (StatIgmpDomain)reader.ReadByte();
        }

        public override object Clone()
        {
            return this.CloneSpecific();
        }

        #endregion
    }
}
