using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

///<summary>
///Messages.Tip.Structures
///</summary>
namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// The wire form is the base tag followed by a 2-byte DomainID, which gives 2 specific bytes.
    /// </summary>
    public class TaggedOltDomainLabel : TaggedLabelBase, IEquatable<TaggedOltDomainLabel>
    {
        ///<summary>
        ///TaggedOltDomainLabel
        ///</summary>
        public TaggedOltDomainLabel()
        {
            // Initialise fields
            this.domainID = 0;
            // Initialise classifier fields
            base.Tag = TaggedLabel.OltDomain;
        }
        ///<summary>
        ///TaggedOltDomainLabel
        ///</summary>
        ///<param name="domainID">The OLT domain in question</param>
        public TaggedOltDomainLabel(UInt16 domainID) : this()
        {
            // Set fields from parameters
            DomainID = domainID;
        }
        /// <summary>
        /// The field is declared after the constructors, but the constructors still set it to 0
        /// explicitly, and DomainID is never null.
        /// </summary>
        ushort domainID;

        #region Properties
        /// <summary>
        /// The OLT domain in question
        /// </summary>
        public UInt16 DomainID
        {
            get { return domainID; }
            set
            {
                // Writing the current value raises no PropertyChanged event.
                if(value == DomainID) return;	// No change
                domainID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DomainID"));	// Notify
            }
        }
        /// <summary>
        /// The tag is fixed at OltDomain by the constructor. Setting OltDomain again does nothing,
        /// and any other tag throws.
        /// </summary>
        public override TaggedLabel Tag
        {
            get { return base.Tag; }
            set 
            {
                if(value != TaggedLabel.OltDomain) throw new MessageFrameworkOperationException("Classifier value cannot be changed from OltDomain");
            }
        }
        #endregion

        #region IEquatable<TaggedOltDomainLabel> Members
        ///<summary>
        ///Determines if another TaggedOltDomainLabel is equal to this one
        ///</summary>
        ///<param name="other">The object to compare</param>
        ///<returns>True if the other object is equal to this</returns>
        public bool Equals(TaggedOltDomainLabel other)
        {
            if(ReferenceEquals(other,null)) return false;

            // Verify base fields
            if(!base.Equals(other)) return false;
            // Verify declared fields
            if(DomainID.Equals(other.DomainID) == false) return false;
            return true;
        }

        ///<summary>
        ///Determines if another TaggedLabelBase is equal to this one
        ///</summary>
        ///<param name="other">The object to compare</param>
        ///<returns>True if the other object is a TaggedOltDomainLabel and is equal to this</returns>
        public override bool Equals(TaggedLabelBase other) { return !ReferenceEquals(other,null) && typeof(TaggedOltDomainLabel).IsAssignableFrom(other.GetType()) && Equals((TaggedOltDomainLabel)other); }
        #endregion

        #region Packing
        ///<summary>
        ///Packs the TaggedOltDomainLabel to the specified BinaryWriter
        ///</summary>
        ///<param name="writer">The object to write the packed bytes onto</param>
        public override void Pack(BinaryWriter writer)
        {
            // Pack base fields
            base.Pack(writer);
            // BinaryWriter writes the UInt16 little-endian in 2 bytes, which matches
            // GetSpecificByteLength and ReadUInt16 in UnpackClassifiedFields.
            writer.Write(DomainID);
        }
        #endregion

        #region IEquatable<TaggedOltDomainLabel> Members
        /// <summary>
        /// Creates a deep clone of this object without boxing into a base type
        /// </summary>
        /// 	<returns>A deep clone of this object</returns>
        public TaggedOltDomainLabel CloneSpecific()
        {
            TaggedOltDomainLabel ret = new TaggedOltDomainLabel();
            ret.DomainID = DomainID;
            return ret;
        }
        #endregion

        #region IPackable Members
        ///<summary>
        ///Gets the byte length of the object when it is packed
        ///</summary>
        ///<returns>The byte length</returns>
        protected override int GetSpecificByteLength()
        {
            int byteLength = 0;
            byteLength += sizeof(UInt16);	// DomainID length
            return byteLength;
        }
        ///<summary>
        ///Unpacks the TaggedOltDomainLabel from the specified BinaryReader, replacing all current contents
        ///</summary>
        ///<param name="reader">The object to read the packed bytes from</param>
        protected override void UnpackClassifiedFields( BinaryReader reader)
        {
            try
            {
                // This reads only the fields after the tag; the base class is expected to have
                // consumed the tag first. A short stream is reported as a MessageUnpackException
                // for DomainID.
                DomainID = reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("DomainID");
            }
        }
        #endregion

        #region ICloneable Members
        ///<summary>
        ///Performs a clone of this object, returning a deep copy
        ///</summary>
        ///<returns>A clone of this object</returns>
        public override Object Clone() { return CloneSpecific(); }
        #endregion
    }
    internal class TaggedOltDomainLabelDescriptor : StructureDescriptor<TaggedOltDomainLabel>
    {
        public TaggedOltDomainLabelDescriptor() : base("TaggedOltDomainLabel", "Tagged OLT Domain Label", "A tagged OLT domain label", Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{new TaggedOltDomainLabel_DomainIDFieldDescriptor(),};
        }
    }
    internal class TaggedOltDomainLabel_DomainIDFieldDescriptor : FieldDescriptor<UInt16,TaggedOltDomainLabel>
    {
        public TaggedOltDomainLabel_DomainIDFieldDescriptor() : base("DomainID","Domain I D","The OLT domain in question")
        {
        }

        // Value Accessors
        public override UInt16  GetValue(TaggedOltDomainLabel parent) { return parent.DomainID; }
        public override void SetValue(TaggedOltDomainLabel parent, UInt16 value) { parent.DomainID = value; }
    }
}
