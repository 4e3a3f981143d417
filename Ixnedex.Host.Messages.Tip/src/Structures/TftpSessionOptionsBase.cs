using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using System.Reflection;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Base for upgrade session options: one session-type byte followed by fields that depend on
    /// that type.
    /// </summary>
    public abstract class TftpSessionOptionsBase : PackableBase, ICustomType , IEquatable<TftpSessionOptionsBase>
    {
        // Variables.
        private TftpSessionType sessionType;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TftpSessionOptionsBase()
        {
            // Default type is None; subclasses overwrite it in their constructors and then lock
            // it.
            this.sessionType = TftpSessionType.None;
        }

        /// <summary>
        /// Gets and sets the session type.
        /// </summary>
        public virtual TftpSessionType SessionType
        {
            get { return this.sessionType; }
            set { this.sessionType = value; }
        }

        public virtual bool Equals(TftpSessionOptionsBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Only the session type is compared here; subclasses add their own fields and a type
            // check.
            return this.SessionType.Equals(other.SessionType)
                ;
        }

        /// <summary>
        /// Packs the current state into an array of bytes.
        /// </summary>
        /// <param name="writer"> The Binary Writer to pack into. </param>
        public override void Pack(BinaryWriter writer)
        {
            // One byte for the session type; subclasses call this first and then write their own
            // fields.
            writer.Write((byte)this.SessionType);
        }

        /// <summary>
        /// Unpacks the common fields and then the classified fields.
        /// </summary>
        /// <param name="reader"> reader to unpack from. </param>
        public override void Unpack(BinaryReader reader)
        {
            // Common fields must be read before the classified fields, matching the order in Pack.
            this.UnpackCommonFields(reader);
            this.UnpackClassifiedFields(reader);
        }

        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Unpacks the passed array of bytes into the structure.
        /// </summary>
        /// <param name="reader"> The Binary Reader to unpack from. </param>
        protected void UnpackCommonFields(BinaryReader reader)
        {
            this.SessionType = (TftpSessionType) reader.ReadByte();
        }

        /// <summary>
        /// Calls the appropriate unpack method on the object to create, which then returns the created object. 
        /// </summary>
        /// <param name="reader"> reader to unpack from. </param>
        public static TftpSessionOptionsBase StaticUnpack(BinaryReader reader)
        {
            TftpSessionType sessionType = TftpSessionType.None;
            // The type byte is read here, before choosing a subclass, so UnpackClassifiedFields is
            // called directly and the byte is not read twice.
            sessionType = (TftpSessionType) reader.ReadByte();

            if (sessionType == TftpSessionType.None)
            {
                var result = new TftpSessionOptionsNone();
                // Assigning the same type the subclass already has is allowed by its locked
                // setter; any other value would throw.
                result.SessionType = sessionType;
                result.UnpackClassifiedFields(reader);

                return result;
            }
            if (sessionType == TftpSessionType.IxnedexOnu)
            {
                var result = new TftpSessionOptionsIxnedexOnu();
                result.SessionType = sessionType;
                result.UnpackClassifiedFields(reader);

                return result;
            }
            if (sessionType == TftpSessionType.IxnedexOlt)
            {
                var result = new TftpSessionOptionsIxnedexOlt();
                result.SessionType = sessionType;
                result.UnpackClassifiedFields(reader);

                return result;
            }
            

            // Any type byte that is not None, IxnedexOnu or IxnedexOlt falls back to the unknown
            // options, which read no further bytes.
            var unknown = new TftpSessionOptionsUnknown();
            // The unknown subclass does not lock its type, so the raw value read from the wire is
            // kept and packed back unchanged.
            unknown.SessionType = sessionType;
            unknown.UnpackClassifiedFields(reader);

            return unknown;
        }

        public abstract object Clone();

        protected abstract int GetSpecificByteLength();

        protected int GetCommonByteLength()
        {
            var result = 0;

            // One byte for the session type, matching Pack.
            result += 1;

            return result;
        }

        public int GetByteLength()
        {
            // Total length is the 1-byte common part plus the subclass part; for example,
            // IxnedexOnu gives 1 + 8 = 9 bytes.
            return this.GetCommonByteLength() + this.GetSpecificByteLength();
        }
    }

    internal sealed class TftpSessionOptionsBaseDescriptor : ClassifiedStructureDescriptor<TftpSessionOptionsBase, TftpSessionType>
    {
        public override string ShortName { get { return "TftpSessionOptionsBase"; } }

        public override string LongName { get { return "Tftp Session Options Base"; } }

        public override string Description { get { return "TFTP session options base structure"; } }

        public override ICategory Category { get { return Categories.Tftp; } }

        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }

        public override FieldDescriptor<TftpSessionType> ClassifierField { get { return new SessionTypeFieldDescriptor(); } }

        public override IEnumerable<IFieldDescriptor> GetCommonFields()
        {
            IFieldDescriptor[] result = new IFieldDescriptor[]
                                            {
                                                new SessionTypeFieldDescriptor()
            };

            return result;
        }

        /// <summary>
        /// Gets an enumerable list of the child structure types for this structure type.
        /// </summary>
        public override IEnumerable<SubStructureDescriptor<TftpSessionType>> GetSubStructures()
        {
            // The unknown entry has no classifier value; it covers type bytes not listed in the
            // other entries.
            SubStructureDescriptor<TftpSessionType>[] result =
            {
                new SubStructureDescriptor<TftpSessionType>(typeof(TftpSessionOptionsUnknown)),
                new SubStructureDescriptor<TftpSessionType>
                    (
                     typeof(TftpSessionOptionsNone), 
                     TftpSessionType.None
                    ),
                new SubStructureDescriptor<TftpSessionType>
                    (
                     typeof(TftpSessionOptionsIxnedexOnu), 
                     TftpSessionType.IxnedexOnu
                    ),
                new SubStructureDescriptor<TftpSessionType>
                    (
                     typeof(TftpSessionOptionsIxnedexOlt), 
                     TftpSessionType.IxnedexOlt
                    )
            };

            return result;
        }

        private class SessionTypeFieldDescriptor : FieldDescriptor<TftpSessionType>
        {
            public override string ShortName
            {
                get { return "SessionType"; }
            }

            public override string LongName
            {
                get { return "Session Type"; }
            }

            public override string Description
            {
                get { return "Type of upgrade operation"; }
            }

            public override TftpSessionType GetValue(object parent)
            {
                // Sanity
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(TftpSessionOptionsBase).IsAssignableFrom(parent.GetType()))
                {
                    var parentTftpSessionOptionsBase = (TftpSessionOptionsBase)parent;

                    return parentTftpSessionOptionsBase.SessionType;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, TftpSessionType value)
            {
                // Sanity
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(TftpSessionOptionsBase).IsAssignableFrom(parent.GetType()))
                {
                    var parentTftpSessionOptionsBase = (TftpSessionOptionsBase)parent;

                    parentTftpSessionOptionsBase.SessionType = value;

                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
