/*
 * Session options for the IxnedexOlt session type, which carry nothing beyond the type byte. The
 * constructor stores the type through the base property, and the overriding SessionType setter
 * only rejects other values, so every instance reports IxnedexOlt. Packing writes the single type
 * byte through the base, the specific length is zero, and unpacking reads nothing further.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.Reflection;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class TftpSessionOptionsIxnedexOlt : TftpSessionOptionsBase, IEquatable<TftpSessionOptionsIxnedexOlt>
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TftpSessionOptionsIxnedexOlt()
        {
            // Set through base to store the fixed classifier; the override below allows only
            // IxnedexOlt.
            base.SessionType = TftpSessionType.IxnedexOlt;
        }

        // Overrides.
        public override TftpSessionType SessionType
        {
            get
            {
                return base.SessionType;
            }
            // The inherited Unpack assigns the type byte through this property, so a stream whose
            // first byte is not IxnedexOlt makes it throw MessageFrameworkOperationException.
            set
            {
                // Only allow one value, and then bail if a different one is attempted.
                if (value != TftpSessionType.IxnedexOlt)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IxnedexOlt");
                }
            }
        }

        public bool Equals(TftpSessionOptionsIxnedexOlt other)
        {
            if (other == null)
            {
                return false;
            }

            // Only the session type is compared, and it is fixed, so any two instances of this
            // class are equal.
            return base.Equals(other)
                ;
        }

        public override bool Equals(TftpSessionOptionsBase other)
        {
            // Any other options type gives false here, even a TftpSessionOptionsUnknown that holds
            // the IxnedexOlt type byte.
            if ((other == null) || !typeof(TftpSessionOptionsIxnedexOlt).IsAssignableFrom(other.GetType()))
            {
                return false;
            }

            return Equals((TftpSessionOptionsIxnedexOlt)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

        }

        public TftpSessionOptionsIxnedexOlt CloneSpecific()
        {
            var result = new TftpSessionOptionsIxnedexOlt();

            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int result = 0;
            // Zero, so GetByteLength is just the one common type byte.
            return result;
        }

        /// <summary>
        /// Nothing follows the type byte for this session type, so there is nothing to read.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Mutable descriptor for an TftpSessionOptionsIxnedexOlt structure.
    /// </summary>
    internal sealed class TftpSessionOptionsIxnedexOltDescriptor : StructureDescriptor<TftpSessionOptionsIxnedexOlt>
    {
        public override string ShortName { get { return "TftpSessionOptionsIxnedexOlt"; } }

        public override string LongName { get { return "Tftp Session Options Ixnedex OLT"; } }

        public override string Description { get { return "Default Ixnedex firmware upgrade session options for OLT"; } }

        public override ICategory Category { get { return Categories.Tftp; } }

        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[0];
        }
    }
}
