using System;
using System.Collections.Generic;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;

///<summary>
///Messages.Tip.Structures
///</summary>
namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// These options carry no fields beyond the base class; only the classifier tells them apart
    /// from other session option types.
    /// </summary>
    public class TftpSessionOptionsIxnedexOlt : TftpSessionOptionsBase, IEquatable<TftpSessionOptionsIxnedexOlt>
    {
        ///<summary>
        ///TftpSessionOptionsIxnedexOlt
        ///</summary>
        public TftpSessionOptionsIxnedexOlt()
        {
            // Initialise classifier fields
            base.SessionType = TftpSessionType.IxnedexOlt;
        }

        #region Properties
        /// <summary>
        /// The classifier is fixed by the constructor. Setting IxnedexOlt again is a silent no-op,
        /// and any other value throws.
        /// </summary>
        public override TftpSessionType SessionType
        {
            get { return base.SessionType; }
            set 
            {
                if(value != TftpSessionType.IxnedexOlt) throw new MessageFrameworkOperationException("Classifier value cannot be changed from IxnedexOlt");
            }
        }
        #endregion

        #region IEquatable<TftpSessionOptionsIxnedexOlt> Members
        ///<summary>
        ///Determines if another TftpSessionOptionsIxnedexOlt is equal to this one
        ///</summary>
        ///<param name="other">The object to compare</param>
        ///<returns>True if the other object is equal to this</returns>
        public bool Equals(TftpSessionOptionsIxnedexOlt other)
        {
            if(ReferenceEquals(other,null)) return false;

            // Verify base fields
            if(!base.Equals(other)) return false;
            // There are no declared fields, so equality depends only on the base fields.
            return true;
        }

        ///<summary>
        ///Determines if another TftpSessionOptionsBase is equal to this one
        ///</summary>
        ///<param name="other">The object to compare</param>
        ///<returns>True if the other object is a TftpSessionOptionsIxnedexOlt and is equal to this</returns>
        public override bool Equals(TftpSessionOptionsBase other) { return !ReferenceEquals(other,null) && typeof(TftpSessionOptionsIxnedexOlt).IsAssignableFrom(other.GetType()) && Equals((TftpSessionOptionsIxnedexOlt)other); }
        #endregion

        #region Packing
        ///<summary>
        ///Packs the TftpSessionOptionsIxnedexOlt to the specified BinaryWriter
        ///</summary>
        ///<param name="writer">The object to write the packed bytes onto</param>
        public override void Pack(BinaryWriter writer)
        {
            // Pack base fields
            base.Pack(writer);
        }
        #endregion

        #region IEquatable<TftpSessionOptionsIxnedexOlt> Members
        /// <summary>
        /// Creates a deep clone of this object without boxing into a base type
        /// </summary>
        /// 	<returns>A deep clone of this object</returns>
        public TftpSessionOptionsIxnedexOlt CloneSpecific()
        {
            // A fresh instance is complete because there are no fields of its own to copy; the
            // constructor sets the classifier.
            TftpSessionOptionsIxnedexOlt ret = new TftpSessionOptionsIxnedexOlt();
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

            // Nothing is added beyond the base length, since there are no fields of its own.
            return byteLength;
        }
        ///<summary>
        ///Unpacks the TftpSessionOptionsIxnedexOlt from the specified BinaryReader, replacing all current contents
        ///</summary>
        ///<param name="reader">The object to read the packed bytes from</param>
        protected override void UnpackClassifiedFields( BinaryReader reader)
        {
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
    internal class TftpSessionOptionsIxnedexOltDescriptor : StructureDescriptor<TftpSessionOptionsIxnedexOlt>
    {
        public TftpSessionOptionsIxnedexOltDescriptor() : base("TftpSessionOptionsIxnedexOlt", "Tftp Session Options Ixnedex OLT", "Default Ixnedex firmware upgrade session options for OLT", Categories.Tftp)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Empty because the structure has no fields of its own to describe.
            return new IFieldDescriptor[]{};
        }
    }
}
