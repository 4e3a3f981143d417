using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// An <see cref="IMessage"/> structure which contains a value for executing an action.
    /// </summary>
    public class BeltaraActionValueEraseNvs : BeltaraActionValueBase, IEquatable<BeltaraActionValueEraseNvs>
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueEraseNvs"/> class.
        /// </summary>
        public BeltaraActionValueEraseNvs()
        {
            // The payload has no fields; the leaf classifier alone identifies the erase command.
            Leaf = BeltaraLeafAction.EraseNvs;
        }


        #endregion

        #region Properties


        /// <summary>
        /// The leaf classifier portion.
        /// </summary>
        /// <value>
        /// EraseNvs
        /// </value>
        public override BeltaraLeafAction Leaf
        { 
            get
            {
                return base.Leaf;
            }
            set
            {
                if (value != BeltaraLeafAction.EraseNvs)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from EraseNvs");
                }

                base.Leaf = value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns a value indicating whether this instance is equal to another instance.
        /// </summary>
        /// <param name="other">Another instance to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the current object is equal to the other parameter; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(BeltaraActionValueEraseNvs other)
        {
            if (other == null)
            {
                return false;
            }

            // With no fields, equality depends only on the base.
            if (base.Equals(other))
{ 

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns a value indicating whether this instance is equal to another instance.
        /// </summary>
        /// <param name="other">Another instance to compare with this instance.</param>
        /// <returns>
        /// <c>true</c> if the current object is equal to the other parameter; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(BeltaraActionValueBase other)
        {
            return other != null && typeof(BeltaraActionValueEraseNvs).IsAssignableFrom(other.GetType()) && Equals((BeltaraActionValueEraseNvs)other);
        }

        /// <summary>
        /// Serializes the instance into its binary representation.
        /// </summary>
        /// <param name="writer">A <see cref="BinaryWriter"/> used to write the instance.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Writes only the base classifier, since there are no fields.
            base.Pack(writer);
}

        /// <summary>
        /// Clones this instance.
        /// </summary>
        public BeltaraActionValueEraseNvs CloneSpecific()
        {
            var result = new BeltaraActionValueEraseNvs();
            return result;
        }

        /// <summary>
        /// Returns the number of bytes the instance serializes into or deserializes from.
        /// </summary>
        /// <returns>The number of bytes the instance serializes into or deserializes from.</returns>
        protected override int GetSpecificByteLength()
        {
            // Zero specific bytes; the whole packed size comes from the base.
            int result = 0;
            return result;
        }

        /// <summary>
        /// Deserializes the the classified fields of the instance.
        /// </summary>
        /// <param name="reader">The <see cref="BinaryReader"/> used to read the instance.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Every byte after the classifier goes into unparsedBytes, since no field is read.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes(unchecked((int)(reader.BaseStream.Length - reader.BaseStream.Position))));
        }

        #region IClassifiedDataBlockStructure Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Describes a structure with no fields, so tooling finds an empty field list.
    /// </summary>
    internal class BeltaraActionValueEraseNvsDescriptor : StructureDescriptor<BeltaraActionValueEraseNvs>
    {
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="BeltaraActionValueEraseNvsDescriptor"/> class.
        /// </summary>
        public BeltaraActionValueEraseNvsDescriptor() : base("BeltaraActionValueEraseNvs", "Beltara Action Value Erase NVS", "", Categories.Misc, null) { }

        /// <summary>
        /// Enumerates the fields of the Structure.
        /// </summary>
        /// <returns>An <see cref="IEnumerable{IFieldDescriptor}"/> of the Structure's field descriptors.</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
            };
        }

        #endregion
    }
}
