/*
 * Session options for the None session type, with no fields after the type byte. StaticUnpack
 * builds this type when the type byte is None. The overriding SessionType setter rejects every
 * other value, so an instance always reports None. Packing writes only the type byte, and
 * unpacking reads nothing more.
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
    public sealed class TftpSessionOptionsNone : TftpSessionOptionsBase, IEquatable<TftpSessionOptionsNone>
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TftpSessionOptionsNone()
        {
            // The base constructor already stores None; this sets it again through base because
            // the override below does not store anything.
            base.SessionType = TftpSessionType.None;
        }

        // Overrides.
        public override TftpSessionType SessionType
        {
            get
            {
                return base.SessionType;
            }
            // Setting None does nothing, and any other value throws, including when the inherited
            // Unpack reads a different type byte.
            set
            {
                // Only allow one value, and then bail if a different one is attempted.
                if (value != TftpSessionType.None)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from None");
                }
            }
        }

        public bool Equals(TftpSessionOptionsNone other)
        {
            if (other == null)
            {
                return false;
            }

            // The type is fixed, so any two instances of this class compare equal.
            return base.Equals(other)
                ;
        }

        public override bool Equals(TftpSessionOptionsBase other)
        {
            // A TftpSessionOptionsUnknown, whose constructor also sets None, still gives false
            // here because the type must be this class.
            if ((other == null) || !typeof(TftpSessionOptionsNone).IsAssignableFrom(other.GetType()))
            {
                return false;
            }

            return Equals((TftpSessionOptionsNone)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

        }

        public TftpSessionOptionsNone CloneSpecific()
        {
            var result = new TftpSessionOptionsNone();

            return result;
        }

        /// <summary>
        /// Zero, so the packed form is the single type byte.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int result = 0;
            return result;
        }

        /// <summary>
        /// None options carry nothing after the type byte, so nothing is read.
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
    /// Mutable descriptor for an TftpSessionOptionsNone structure.
    /// </summary>
    internal sealed class TftpSessionOptionsNoneDescriptor : StructureDescriptor<TftpSessionOptionsNone>
    {
        public override string ShortName { get { return "TftpSessionOptionsNone"; } }

        public override string LongName { get { return "Tftp Session Options None"; } }

        public override string Description { get { return "Default firmware upgrade session options"; } }

        public override ICategory Category { get { return Categories.Tftp; } }

        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[0];
        }
    }
}
