/*
 * Holds the options for a TFTP session of the IxnedexOnu type, which are two uint timeouts, and
 * raises property-change events when either value really changes. The session type is fixed to
 * IxnedexOnu when the object is built, and any attempt to change it is refused. Pack writes the
 * base fields and then the two timeouts. UnpackClassifiedFields reads the timeouts back in the
 * same order, and GetSpecificByteLength reports their eight bytes. The descriptor classes at the
 * end expose both timeouts by name, so generic tools can read and write them through the
 * properties.
 */
namespace Ixnedex.Host.Messages.Tip.Structures
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Defines the source of the behavior of the Tftp Session.
    /// </summary>
    public class TftpSessionOptionsIxnedexOnu : TftpSessionOptionsBase, IEquatable<TftpSessionOptionsIxnedexOnu>
    {
        private uint wrqTimeout;
        private uint finalAckTimeout;

        /// <summary>
        /// Initializes a new instance of the TftpSessionOptionsIxnedexOnu class
        /// </summary>
        public TftpSessionOptionsIxnedexOnu() : base()
        {
            wrqTimeout = 0;
            finalAckTimeout = 0;
            // The base setter is called directly because this class's own SessionType setter only
            // checks the value and never stores it; this assignment is what records IxnedexOnu.
            base.SessionType = TftpSessionType.IxnedexOnu;
        }

        /// <summary>
        /// Values go through the property setters after the fields start at 0, so a nonzero
        /// argument raises PropertyChanged, while 0 raises nothing.
        /// </summary>
        public TftpSessionOptionsIxnedexOnu(uint wrqTimeout, uint finalAckTimeout) : this()
        {
            WrqTimeout = wrqTimeout;
            FinalAckTimeout = finalAckTimeout;
        }




        /// <summary>
        /// Gets or sets time to wait after a WRQ is sent to the ONU
        /// </summary>
        public uint WrqTimeout
        {
            get
            {
                return wrqTimeout;
            }

            set
            {
                // An unchanged value returns early, so listeners are told only about real changes.
                if (value == WrqTimeout)
                {
                    return;
                }

                wrqTimeout = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WrqTimeout"));
            }
        }

        /// <summary>
        /// Gets or sets time to wait for a final ACK from the ONU
        /// </summary>
        public uint FinalAckTimeout
        {
            get
            {
                return finalAckTimeout;
            }

            set
            {
                if (value == FinalAckTimeout)
                {
                    return;
                }

                finalAckTimeout = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FinalAckTimeout"));
            }
        }

        public override TftpSessionType SessionType
        {
            get
            {
                return base.SessionType;
            }

            // Only IxnedexOnu is accepted, and it is dropped because the base already holds it;
            // any other type throws MessageFrameworkOperationException.
            set
            {
                if (value != TftpSessionType.IxnedexOnu)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IxnedexOnu");
                }
            }
        }

        public bool Equals(TftpSessionOptionsIxnedexOnu other)
        {
            if (other == null) { return false; }
            // Base fields are compared first, then both timeouts; all three must match.
            if (
                base.Equals(other) &&
                WrqTimeout.Equals(other.WrqTimeout) &&
                FinalAckTimeout.Equals(other.FinalAckTimeout))
            {
                return true;
            }
            return false;
        }

        public override bool Equals(TftpSessionOptionsBase other)
        {
            if (other == null) { return false; }
            // IsAssignableFrom accepts this type or a type derived from it; other option types
            // return false even when their base fields match.
            if (typeof(TftpSessionOptionsIxnedexOnu).IsAssignableFrom(other.GetType()))
            {
                return Equals((TftpSessionOptionsIxnedexOnu)other);
            }
            return false;
        }

        /// <summary>
        /// Packs (Serializes) this Message into the given writer.
        /// </summary>
        /// <param name="writer">Where this Message will be packed.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Order matters: base fields first, then WrqTimeout, then FinalAckTimeout, each as a
            // four-byte little-endian uint from BinaryWriter; UnpackClassifiedFields reads them in
            // this order.
            base.Pack(writer);
            writer.Write(WrqTimeout);
            writer.Write(FinalAckTimeout);

        }

        /// <summary>
        /// Performs a deep copy, the copy of the original Message will
        /// contain is a separate object.
        /// </summary>
        /// <returns>A copy of this Message.</returns>
        public TftpSessionOptionsIxnedexOnu CloneSpecific()
        {
            // The new instance gets SessionType from its constructor; the two timeouts are copied
            // through the setters.
            var n = new TftpSessionOptionsIxnedexOnu();
            n.WrqTimeout = this.WrqTimeout;
            n.FinalAckTimeout = this.FinalAckTimeout;
            return n;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // Four bytes for WrqTimeout plus four for FinalAckTimeout gives 8, matching what Pack
            // writes after the base fields.
            length += 4;
            length += 4;
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Each read has its own try so the exception names the field that failed; with 6 bytes
            // left, WrqTimeout takes 4, then ReadUInt32 fails on the remaining 2 and the error
            // names FinalAckTimeout.
            try
            {
                WrqTimeout = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("WrqTimeout");
            }
            try
            {
                FinalAckTimeout = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FinalAckTimeout");
            }


        }

        /// <summary>
        /// Performs a deep copy, the copy of the original Message will
        /// contain is a separate object.
        /// </summary>
        /// <returns>A copy of this Message.</returns>
        public override object Clone()
        {
            // Returns the typed copy as object to satisfy the base Clone signature.
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Registers the structure under its name, display name, description and the Tftp category;
    /// GetFields lists its two timeout fields.
    /// </summary>
    internal class TftpSessionOptionsIxnedexOnuDescriptor : StructureDescriptor<TftpSessionOptionsIxnedexOnu>
    {
        public TftpSessionOptionsIxnedexOnuDescriptor()
            : base("TftpSessionOptionsIxnedexOnu", "Tftp Session Options Ixnedex ONU", "Default Ixnedex firmware upgrade session options for ONU", Categories.Tftp, null)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
				new TftpSessionOptionsIxnedexOnu_WrqTimeoutFieldDescriptor(),
				new TftpSessionOptionsIxnedexOnu_FinalAckTimeoutFieldDescriptor()
			};
        }
    }

    internal class TftpSessionOptionsIxnedexOnu_WrqTimeoutFieldDescriptor : FieldDescriptor<uint, TftpSessionOptionsIxnedexOnu>
    {
        public TftpSessionOptionsIxnedexOnu_WrqTimeoutFieldDescriptor() :
        base("WrqTimeout", "Wrq Timeout", "Time to wait after a WRQ is sent to the ONU")
        {
        }

        /// <summary>
        /// Reads and writes go through the public properties, so a set from a tool raises the same
        /// change events.
        /// </summary>
        public override uint GetValue(TftpSessionOptionsIxnedexOnu parent)
        {
            return parent.WrqTimeout;
        }

        public override void SetValue(TftpSessionOptionsIxnedexOnu parent, uint value)
        {
            parent.WrqTimeout = value;
        }
    }

    internal class TftpSessionOptionsIxnedexOnu_FinalAckTimeoutFieldDescriptor : FieldDescriptor<uint, TftpSessionOptionsIxnedexOnu>
    {
        public TftpSessionOptionsIxnedexOnu_FinalAckTimeoutFieldDescriptor() :
        base("FinalAckTimeout", "Final Ack Timeout", "Time to wait for a final ACK from the ONU")
        {
        }

        public override uint GetValue(TftpSessionOptionsIxnedexOnu parent)
        {
            return parent.FinalAckTimeout;
        }

        public override void SetValue(TftpSessionOptionsIxnedexOnu parent, uint value)
        {
            parent.FinalAckTimeout = value;
        }
    }
}
