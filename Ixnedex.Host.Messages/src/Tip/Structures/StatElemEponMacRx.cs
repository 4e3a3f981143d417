using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// This class defines a type of StatElemBase.  Note that it inherits from StatElemBase, and therefore
    /// must implement or override all virtual and abstract members of its base class.
    /// </summary>
    public class StatElemEponMacRx : StatElemBase, IEquatable<StatElemEponMacRx>
    {
        /// <summary>
        /// Holds the one-byte identifier of the statistic within the EponMacRx group.
        /// </summary>
        private StatEponMacRx element;

        /// <summary>
        /// Create an instance of this class using the default values.
        /// The argument-free constructor for this class instantiates all its fields using the default values (generally 0, "", false)
        /// or, in the case of message structure or buffer fields, invokes the argument-free constructors for those types.
        /// </summary>
        public StatElemEponMacRx()
        {
            element = StatEponMacRx.None;

            // The group is written to the base directly because the overriding Group setter only
            // validates and never stores.
            base.Group = StatGroup.EponMacRx;
        }


        /// <summary>
        /// Create an instance of this class using the local fields.  This constructor invokes the default
        /// constructor and then sets its properties to the values provided in its arguments.
        /// </summary>
        /// <param name="element">This parameter is used to set the corresponding property. \sa Element.Element</param>
        public StatElemEponMacRx(StatEponMacRx element)
            : this()
        {
            Element = element;
        }



        /// <summary>
        /// Element
        /// </summary>
        public StatEponMacRx Element
        {
            get { return element; }
            set
            {
                // A repeated value is ignored, so no change event is raised.
                if (value == Element)
                {
                    return;
                }

                element = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Element"));
            }
        }

        /// <summary>
        /// Gets or sets the Group.
        /// </summary>
        public override StatGroup Group
        {
            get
            {
                return base.Group;
            }
            set
            {
                // The group decides which subclass unpacks the element byte, so it is fixed at
                // EponMacRx; other values throw.
                if (value != StatGroup.EponMacRx)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from EponMacRx");
                }
            }
        }

        /// <summary>
        /// Compare this instance of this class to another; return true if those items are the same.
        /// </summary>
        /// <param name="other">The other item.</param>
        public bool Equals(StatElemEponMacRx other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other) && Element.Equals(other.Element);
        }

        /// <summary>
        /// This method is required by the parent type.  It determines if another item is equal to this one.
        /// </summary>
        /// <param name="other">The object to test.</param>
        public override bool Equals(StatElemBase other)
        {
            return other != null &&
                typeof(StatElemEponMacRx).IsAssignableFrom(other.GetType()) &&
                Equals((StatElemEponMacRx)other);
        }

        /// <summary>
        /// Packs the object into a BinaryWriter.
        /// </summary>
        /// <param name="writer">The byte writer to use to output the packed class.</param>
        public override void Pack(BinaryWriter writer)
        {

            // The element byte comes after the base fields on the wire.
            base.Pack(writer);

            writer.Write((byte)Element);
        }


        /// <summary>
        /// Returns a deep copy of this instance of the StatElemEponMacRx class
        /// </summary>
        public StatElemEponMacRx CloneSpecific()
        {
            StatElemEponMacRx retVal = new StatElemEponMacRx();

            retVal.Element = this.Element;

            return retVal;
        }

        /// <summary>
        /// Returns the size of the byte representation of this class.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int retVal = 0;

            // A single byte for the element; base fields are counted by the base class.
            retVal += 1;

            return retVal;
        }

        /// <summary>
        /// Unpacks any fields that are specific to this class into the object
        /// from a BinaryReader.  This method is invoked by base class UnpackClassifiedFields.
        /// </summary>
        /// <param name="reader">The reader that contains the packed class.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {

            try
            {
                // The byte is cast without range checking, so an ID that has no named
                // StatEponMacRx member is kept as is.
                Element = (StatEponMacRx)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Element");
            }

        }

        /// <summary>
        /// Returns a copy of this instance of the StatElemEponMacRx class as an object.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }

        /// <summary>
        /// Gets the ID of the statistic
        /// </summary>
        public override byte GetIdAsByte()
        {
            // Must stay matched with SetStatId and the packed byte, since all three use the same
            // raw element value.
            return (byte)Element;
        }

        /// <summary>
        /// Sets the statistic from its ID
        /// </summary>
        /// <param name="id"></param>
        public override void SetStatId(byte id)
        {
            // Any byte is accepted, including values with no named member.
            Element = (StatEponMacRx)id;
        }
    }
}
