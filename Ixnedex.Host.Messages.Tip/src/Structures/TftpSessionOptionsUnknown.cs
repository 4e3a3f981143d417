using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.Reflection;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Fallback options for unrecognised session types: keeps the raw type byte and reads nothing
    /// more.
    /// </summary>
    public sealed class TftpSessionOptionsUnknown : TftpSessionOptionsBase, IEquatable<TftpSessionOptionsUnknown>
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TftpSessionOptionsUnknown()
        {
            // Unlike the other subclasses, SessionType is not overridden here, so any value can be
            // set, including unrecognised ones from the wire.
            this.SessionType = TftpSessionType.None;
        }

        public bool Equals(TftpSessionOptionsUnknown other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other)
                ;
        }

        public override bool Equals(TftpSessionOptionsBase other)
        {
            // Other subclasses compare unequal even when they hold the same session type.
            if ((other == null) || !typeof(TftpSessionOptionsUnknown).IsAssignableFrom(other.GetType()))
            {
                return false;
            }

            return Equals((TftpSessionOptionsUnknown)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Only the type byte is written; any bytes that followed it on the wire were never
            // read, so they are not reproduced.
            base.Pack(writer);

        }

        public TftpSessionOptionsUnknown CloneSpecific()
        {
            // The session type is copied, so a clone holds the original's raw type.
            var result = new TftpSessionOptionsUnknown();
            result.SessionType = this.SessionType;

            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int result = 0;
            return result;
        }

        /// <summary>
        /// Empty on purpose: the layout of an unrecognised type is not known, so no bytes are read.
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
    /// Mutable descriptor for an TftpSessionOptionsUnknown structure.
    /// </summary>
    internal sealed class TftpSessionOptionsUnknownDescriptor : StructureDescriptor<TftpSessionOptionsUnknown>
    {
        public override string ShortName { get { return "TftpSessionOptionsUnknown"; } }

        public override string LongName { get { return "Tftp Session Options Unknown"; } }

        public override string Description { get { return "Unknown firmware upgrade session options"; } }

        /// <summary>
        /// Describes the usage category of this structure.
        /// </summary>
        public override ICategory Category { get { return Categories.Tftp; } }

        /// <summary>
        /// Describes how this structure is expected to tell a message what length it should have.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        /// <summary>
        /// Gets an enumerable list of the field descriptors on this structure, in order.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[0];
        }
    }
}
