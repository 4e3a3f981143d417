/*
 * Session options for the IxnedexOnu session type, carrying two unsigned 32-bit timeouts after the
 * type byte. The type is fixed at IxnedexOnu: the constructor stores it through the base property,
 * and the overriding setter only rejects other values. Pack writes the type byte, then WrqTimeout,
 * then FinalAckTimeout. UnpackClassifiedFields reads the two timeouts back in the same order, and
 * GetSpecificByteLength counts their eight bytes. The nested descriptor lists the two timeouts in
 * that same order and reads or writes them through the public properties.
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
    public sealed class TftpSessionOptionsIxnedexOnu : TftpSessionOptionsBase, IEquatable<TftpSessionOptionsIxnedexOnu>
    {
        // Variables.
        private uint wrqTimeout;
        private uint finalAckTimeout;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public TftpSessionOptionsIxnedexOnu()
        {
            // Both timeouts start at zero until they are set or unpacked.
            this.wrqTimeout = 0;
            this.finalAckTimeout = 0;

            // Set through base to store the fixed classifier; the override below allows only
            // IxnedexOnu.
            base.SessionType = TftpSessionType.IxnedexOnu;
        }

        /// <summary>
        /// Construct with parameters.
        /// </summary>
        public TftpSessionOptionsIxnedexOnu(
            uint wrqTimeout, 
            uint finalAckTimeout
            ) 
            : this()
        {
            // Any uint is accepted; the properties do no range check.
            this.WrqTimeout = wrqTimeout;
            this.FinalAckTimeout = finalAckTimeout;
        }

        /// <summary>
        /// Gets and sets the WrqTimeout.
        /// </summary>
        public uint WrqTimeout
        {
            get { return this.wrqTimeout; }
            set { this.wrqTimeout = value; }
        }

        /// <summary>
        /// Gets and sets the FinalAckTimeout.
        /// </summary>
        public uint FinalAckTimeout
        {
            get { return this.finalAckTimeout; }
            set { this.finalAckTimeout = value; }
        }

        // Overrides.
        public override TftpSessionType SessionType
        {
            get
            {
                return base.SessionType;
            }
            // The inherited Unpack assigns the type byte through this property, so a stream whose
            // first byte is not IxnedexOnu throws MessageFrameworkOperationException before any
            // timeout is read.
            set
            {
                // Only allow one value, and then bail if a different one is attempted.
                if (value != TftpSessionType.IxnedexOnu)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IxnedexOnu");
                }
            }
        }

        public bool Equals(TftpSessionOptionsIxnedexOnu other)
        {
            if (other == null)
            {
                return false;
            }

            // Equal only when the type and both timeouts match; for example, timeouts 5 and 10
            // compared with 5 and 11 give false.
            return base.Equals(other)
                   && this.WrqTimeout.Equals(other.WrqTimeout)
                   && this.FinalAckTimeout.Equals(other.FinalAckTimeout)
                ;
        }

        public override bool Equals(TftpSessionOptionsBase other)
        {
            // The class is sealed, so only another TftpSessionOptionsIxnedexOnu gets past this
            // check.
            if ((other == null) || !typeof(TftpSessionOptionsIxnedexOnu).IsAssignableFrom(other.GetType()))
            {
                return false;
            }

            return Equals((TftpSessionOptionsIxnedexOnu)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            
            // BinaryWriter writes each uint as four little-endian bytes, so a WrqTimeout of 5 goes
            // out as 05 00 00 00.
            writer.Write(this.WrqTimeout);
            // FinalAckTimeout must stay after WrqTimeout to match the read order in
            // UnpackClassifiedFields.
            writer.Write(this.FinalAckTimeout);
        }

        public TftpSessionOptionsIxnedexOnu CloneSpecific()
        {
            // The new instance already holds IxnedexOnu from its constructor, so only the timeouts
            // are copied.
            var result = new TftpSessionOptionsIxnedexOnu();

            result.WrqTimeout = this.WrqTimeout;
            result.FinalAckTimeout = this.FinalAckTimeout;

            return result;
        }

        protected override int GetSpecificByteLength()
        {
            int result = 0;
            
            // Four bytes for each of the two uint timeouts, matching the two Write calls in Pack.
            result += 4;
            result += 4;

            return result;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Called once the type byte has been consumed, either by the inherited Unpack or by
            // StaticUnpack; it reads the timeouts in the order Pack wrote them.
            this.WrqTimeout = reader.ReadUInt32();
            this.FinalAckTimeout = reader.ReadUInt32();
        }

        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Mutable descriptor for an TftpSessionOptionsIxnedexOnu structure.
    /// </summary>
    internal sealed class TftpSessionOptionsIxnedexOnuDescriptor : StructureDescriptor<TftpSessionOptionsIxnedexOnu>
    {
        public override string ShortName { get { return "TftpSessionOptionsIxnedexOnu"; } }

        public override string LongName { get { return "Tftp Session Options Ixnedex ONU"; } }

        public override string Description { get { return "Default Ixnedex firmware upgrade session options for ONU"; } }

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
            // The order follows the wire layout: WrqTimeout, then FinalAckTimeout.
            IFieldDescriptor[] result = 
            {
                new WrqTimeoutFieldDescriptor(),
                new FinalAckTimeoutFieldDescriptor()
            };

            return result;
        }

        /// <summary>
        /// Describes a field on a TftpSessionOptionsIxnedexOnu structure.
        /// </summary>
        private class WrqTimeoutFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName { get { return "WrqTimeout"; } }

            public override string LongName { get { return "Wrq Timeout"; } }

            public override string Description { get { return "Time to wait after a WRQ is sent to the ONU"; } }

            public override uint GetValue(object parent)
            {
                // Sanity
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Only a TftpSessionOptionsIxnedexOnu parent is read; any other parent type ends
                // in ArgumentException.
                if ((parent != null) && typeof(TftpSessionOptionsIxnedexOnu).IsAssignableFrom(parent.GetType()))
                {
                    var parentTftpSessionOptionsIxnedexOnu = (TftpSessionOptionsIxnedexOnu)parent;

                    return parentTftpSessionOptionsIxnedexOnu.WrqTimeout;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, uint value)
            {
                // Sanity
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(TftpSessionOptionsIxnedexOnu).IsAssignableFrom(parent.GetType()))
                {
                    var parentTftpSessionOptionsIxnedexOnu = (TftpSessionOptionsIxnedexOnu)parent;

                    // Stored as given, since the property accepts any uint.
                    parentTftpSessionOptionsIxnedexOnu.WrqTimeout = value;

                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Describes a field on a TftpSessionOptionsIxnedexOnu structure.
        /// </summary>
        private class FinalAckTimeoutFieldDescriptor : FieldDescriptor<uint>
        {
            public override string ShortName { get { return "FinalAckTimeout"; } }

            public override string LongName { get { return "Final Ack Timeout"; } }

            public override string Description { get { return "Time to wait for a final ACK from the ONU"; } }

            public override uint GetValue(object parent)
            {
                // Sanity
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                // Only a TftpSessionOptionsIxnedexOnu parent is read; any other parent type ends
                // in ArgumentException.
                if ((parent != null) && typeof(TftpSessionOptionsIxnedexOnu).IsAssignableFrom(parent.GetType()))
                {
                    var parentTftpSessionOptionsIxnedexOnu = (TftpSessionOptionsIxnedexOnu)parent;

                    return parentTftpSessionOptionsIxnedexOnu.FinalAckTimeout;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, uint value)
            {
                // Sanity
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }

                if ((parent != null) && typeof(TftpSessionOptionsIxnedexOnu).IsAssignableFrom(parent.GetType()))
                {
                    var parentTftpSessionOptionsIxnedexOnu = (TftpSessionOptionsIxnedexOnu)parent;

                    parentTftpSessionOptionsIxnedexOnu.FinalAckTimeout = value;

                    return;
                }

                throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}
