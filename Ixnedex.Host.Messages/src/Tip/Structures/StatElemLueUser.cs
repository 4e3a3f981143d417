using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Uniquely identifies a statistic in the group 'LueUser'
    /// </summary>
    public class StatElemLueUser : StatElemBase, IEquatable<StatElemLueUser>
    {
        #region Properties
        /// <summary>
        /// Gets or sets Statistic element
        /// </summary>
        private StatLueUser element;


        /// <summary>
        /// Constructor
        /// </summary>
        public StatElemLueUser()
        {
            element = StatLueUser.None;
            base.Group = StatGroup.LueUser; 
        }


        /// <summary>
        /// Full Constructor
        /// </summary>
        public StatElemLueUser(
            StatLueUser element)
            : this()
        {
            Element = element;
        }

        /// <summary>
        /// Gets or sets Statistic element
        /// </summary>
        public StatLueUser Element
        {
            get { return element; }
            set
            {
                if (value == this.Element) return;
                this.element = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Element"));
            }
        }

        #endregion

        /// <summary>
        /// Gets or sets the classifier value
        /// </summary>
        public override StatGroup Group {
            get { return base.Group; }
            set
            {
                // Other values throw and an equal value is ignored, keeping the group fixed after
                // the constructor so packing always writes LueUser.
                if (value != StatGroup.LueUser) throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from LueUser");
            }
        }
        /// <summary>
        /// determine whether class specific fields are equal
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>true if the obj is equal </returns>
        public bool Equals(StatElemLueUser other)
        {
            if ((object)other == null) return false;
            if (!base.Equals(other)) return false;
            if (this.Element.Equals(other.Element) == false) return false;
            return true;
        }
        /// <summary>
        /// determine whether class specific fields are equal
        /// </summary>
        /// <param name="other">An object to compare with this instance.</param>
        /// <returns>true if the obj is equal </returns>
        public override bool Equals(StatElemBase other)
        {
            if ((object)other == null) return false;
            // IsAssignableFrom allows a subclass to compare equal to this type.
            if (!typeof(StatElemLueUser).IsAssignableFrom(other.GetType())) return false;
            if (this.Equals((StatElemLueUser)other) == false) return false;
            return true;
        }

        /// <summary>
        /// Performs serialization
        /// </summary>
        /// <param name="writer">BinaryWriter to pack into</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The element is truncated to one byte, so it must fit 0 to 255 to round-trip through
            // GetIdAsByte and SetStatId.
            writer.Write((byte)Element);
        }

        /// <summary>
        /// Create a copy of this instance
        /// </summary>
        /// <returns>The new copy</returns>
        public StatElemLueUser CloneSpecific()
        { return new StatElemLueUser { Element = Element }; }

        /// <summary>
        /// Gets the length of all the class specific attribute fields calculated for the derived type alone.
        /// </summary>
        /// <returns></returns>
        protected override int GetSpecificByteLength()
        {
            var result = 0;
			result += 1; /// Element
            return result;
        }

        /// <summary>
        /// deserialize class specific fields
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Reads exactly one byte, matching GetSpecificByteLength, since nothing after it
            // limits the stream.
            try { this.Element = (StatLueUser)reader.ReadByte(); }
            catch (Exception) { throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Element"); }
        }

        /// <summary>
        /// Create a copy of this instance
        /// </summary>
        /// <returns>The new copy</returns>
        public override object Clone()
        {
        return this.CloneSpecific();
        }

        /// <summary>
        /// Get the statistic id as a byte
        /// </summary>
        /// <returns>The byte representation of the statistic id</returns>
        public override byte GetIdAsByte()
        {
            return (byte)Element;
        }

        /// <summary>
        /// Set the statistic id as a byte
        /// </summary>
        /// <param name="id">The byte representation of the statistic id</param>
        public override void SetStatId(byte id)
        {
            // Any byte is accepted, including values with no named member of the enum.
            Element = (StatLueUser)id;
        }
    }

    /// <summary>
    /// Descriptor for StatElemLueUser
    /// </summary>
    class StatElemLueUserDescriptor : MessageFramework.StructureDescriptor<StatElemLueUser>
    {
        #region Constructor
        public StatElemLueUserDescriptor()
            : base("StatElemLueUser",
            "Stat Elem Lue User", 
            "Uniquely identifies a statistic in the group 'LueUser'",
            Categories.Statistics,
            null)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the field descriptors
        /// </summary>
        /// <returns>Enumerable collection</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new StatElemLueUser_ElementFieldDescriptor()
                };
        }
        #endregion
    }

    /// <summary>
    /// Descriptor for StatElemLueUser.Element
    /// </summary>
    class StatElemLueUser_ElementFieldDescriptor : FieldDescriptor<StatLueUser, StatElemLueUser>
    {
        #region Constructor
        public StatElemLueUser_ElementFieldDescriptor()
            : base("Element", "Element", "Statistic element")
        { }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the field value using the descriptor
        /// </summary>
        /// <param name="parent">Parent StatElemLueUser</param>
        /// <returns>Element</returns>
        public override StatLueUser GetValue(StatElemLueUser parent)
        {
            return parent.Element;
        }
        /// <summary>
        /// Sets the field value using the descriptor
        /// </summary>
        /// <param name="parent">Parent StatElemLueUser</param>
        /// <param name="value">Element</param>
        public override void SetValue(StatElemLueUser parent, StatLueUser value)
        {
            parent.Element = value;
        }
        #endregion

    }
}
