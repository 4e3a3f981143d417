using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    ///   LORRETOR File End
    /// </summary>
    public class LorretorFileEnd : LorretorFileBase, IEquatable<LorretorFileEnd>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="LorretorFileEnd"/> class.
        /// </summary>
        public LorretorFileEnd()
        {
            // FileOp is set on the base because the override's setter only validates and never
            // stores.
            base.FileOp = LorretorFileOp.End;
        }
        /// <summary>
        ///   Classification of the LORRETOR File message.
        /// </summary>
        [Browsable(false)]
        [Bindable(false)]
        public override LorretorFileOp FileOp
        {
            get
            {
                return base.FileOp;
            }

            set
            {
                // FileOp is fixed at End, and any other value throws.
                if (value != LorretorFileOp.End)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from End");
            }
        }

        /// <summary>
        ///   Equals comparison with another  class.
        /// </summary>
        /// <param name="other">Object to compare with</param>
        /// <returns>
        /// True if <paramref name="other"/> has the same value as this object.
        /// </returns>
        public bool Equals(LorretorFileEnd other)
        {
            //other should not be null.
            if (ReferenceEquals(other, null))
                return false;

            //Invoke base for checking standard values and/or base classes.
            if (!base.Equals(other))
                return false;

            //Nothing to do now.
            return true;
        }

        /// <summary>
        ///   Equals comparison with another abstract class.
        /// </summary>
        /// <param name="other">Object to compare with</param>
        /// <returns>
        /// True if <paramref name="other"/> has the same value as this object.
        /// </returns>
        public override bool Equals(LorretorFileBase other)
        {
            // This accepts LorretorFileEnd or any subclass of it.
            return !ReferenceEquals(other, null) && typeof (LorretorFileEnd).IsAssignableFrom(other.GetType()) && Equals((LorretorFileEnd) other);
        }

        /// <summary>
        ///   Writes the byte version of this class to a writer.
        /// </summary>
        /// <param name="writer">Message writer to write the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The End operation has no payload, so only the base header is written.
            base.Pack(writer);
        }

        /// <summary>
        /// Method to do the typed deep clone
        /// </summary>
        /// <returns>A deep copy of the instance</returns>
        public LorretorFileEnd CloneSpecific()
        {
            // There are no fields of its own to copy. The clone carries only the base defaults set
            // by its constructor.
            LorretorFileEnd retVal = new LorretorFileEnd();

            return retVal;
        }

        /// <summary>
        /// Gets the length of the DataObject.
        /// </summary>
        /// <returns>
        /// The length of the DataObject if known at this time.
        /// Will return a length of 0 if length is unknown.
        /// </returns>
        protected override int GetSpecificByteLength()
        {
            // The payload is always zero length.
            int retVal = 0;

            return retVal;
        }

        /// <summary>
        /// Unpacks the message's classified fields, without reading the leaf action.
        /// </summary>
        /// <param name="reader">Binary reader for the message data. It is expected that
        /// the first element in the reader should be the leaf information.</param>
        /// <exception cref="MessageUnpackException">Exception occurred during unpacking.</exception>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }

        /// <summary>
        /// Method to do the shallow clone.
        /// </summary>
        /// <returns>A shallow clone of the instance</returns>
        public override object Clone()
        {
            return (object) CloneSpecific();
        }
    }
}
