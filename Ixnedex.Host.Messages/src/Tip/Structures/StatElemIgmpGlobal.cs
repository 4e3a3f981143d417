using System;
using System.IO;
using System.ComponentModel;
using System.Linq;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Uniquely identifies a statistic in the group 'IgmpGlobal'
    /// </summary>
    public class StatElemIgmpGlobal : StatElemBase, IEquatable<StatElemIgmpGlobal>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public StatElemIgmpGlobal()
        {
            // The backing field is set directly so construction raises no change notification.
            element = StatIgmpGlobal.None;
            // The base setter is called directly because this class's own Group setter only
            // accepts IgmpGlobal and stores nothing.
            base.Group = StatGroup.IgmpGlobal;
        }

        /// <summary>
        /// Constructor with initializers
        /// </summary>
        public StatElemIgmpGlobal(StatIgmpGlobal element)
            : this()
        {
            // Goes through the property so a value other than None raises a change notification.
            Element = element;
        }

        private StatIgmpGlobal element;
        /// <summary>
        /// Statistic element
        /// </summary>
        public StatIgmpGlobal Element
        {
            set
            {
                // An unchanged value raises no notification.
                if (value == Element)
                    return;

                element = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Element"));
            }
            get { return element; }
        }

        /// <summary>
        /// Allow subtypes to hide this setter if need be
        /// </summary>
        public override StatGroup Group 
        {
            get { return base.Group; }
            // The value is checked but never stored, so Group stays IgmpGlobal; any other value
            // throws.
            set { if (value != StatGroup.IgmpGlobal) throw new MessageFrameworkOperationException("Classifier value cannot be changed from IgmpGlobal"); }
        }

        /// <summary>
        /// Compare for equality
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(StatElemIgmpGlobal other)
        {
            if (other == null)
                return false;

            // The base comparison runs first, then the element is compared by value.
            return base.Equals(other) &&
                Element.Equals(other.Element);
        }

        /// <summary>
        /// Compare for equality
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public override bool Equals(StatElemBase other)
        {
            // Subclasses also pass the type test, so the comparison is made through the IgmpGlobal
            // fields only.
            return other != null &&
                typeof(StatElemIgmpGlobal).IsAssignableFrom(other.GetType()) &&
                Equals((StatElemIgmpGlobal)other);
        }

        /// <summary>
        /// Pack it to a stream
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(BinaryWriter writer)
        {
            // Base fields go first; the element follows as one byte, matching the one byte counted
            // in GetSpecificByteLength.
            base.Pack(writer);
            writer.Write((Byte)Element);
        }

        /// <summary>
        /// Clones
        /// </summary>
        /// <returns></returns>
        public StatElemIgmpGlobal CloneSpecific()
        {
            // The group comes from the constructor, so only the element needs copying.
            return new StatElemIgmpGlobal { Element = this.Element };
        }

        /// <summary>
        /// Gets the length of the fields in this packet
        /// </summary>
        /// <returns></returns>
        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;
            // One byte for the element.
            length += 1;
            return length;
        }

        /// <summary>
        /// Unpacks the fields stored in the classified array list
        /// </summary>
        /// <param name="reader"></param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            
            try
            {
                // Any byte is accepted, including values that match no named enum member.
                Element = (StatIgmpGlobal)reader.ReadByte();
            }
            catch(Exception)
            {
                // A short stream is reported against the field name rather than as a raw read
                // error.
                throw new MessageUnpackException("Element");
            }
        }

        /// <summary>
        /// Creates a deep copy of all of the fields of this packet
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            return CloneSpecific();
        }

        /// <summary>
        /// Used to support indexing this structure when it is known only as a base type
        /// </summary>
        /// <returns></returns>
        public override byte GetIdAsByte()
        {
            // This is the same single byte that Pack writes.
            return (byte)Element;
        }

        /// <summary>
        /// Used to support setting the elemental value of a subclass when only the base type is known
        /// </summary>
        public override void SetStatId(byte id)
        {
            // The cast is not range-checked, so an unknown id is stored as it is.
            this.Element = (StatIgmpGlobal)id;
        }
    }
}
