/*
 * Pairs a 16-bit destination ID with an IPv6 binding entry as a nested structure for use inside
 * other messages. Pack writes the ID and then the entry, and Unpack reads them back in the same
 * order. GetByteLength gives 49 bytes: 2 for the ID plus a fixed 47 for the entry. The descriptor
 * and its two field descriptors expose both fields to the framework through the validating
 * setters.
 */
using System;
using Ixnedex.Host.MessageFramework;
using System.ComponentModel;
namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class IPv6DestBinding : PackableNotifyBase, ICustomType, IEquatable<IPv6DestBinding>
    {
        #region Members

        private ushort destID;
        /// <summary>
        /// Starts as a new default entry, and the setter rejects null, so Pack, Equals and Clone
        /// dereference it without checks.
        /// </summary>
        private IPv6DynamicBindingEntry entry;

        #endregion

        #region Constructors

        public IPv6DestBinding()
        {
            this.destID = 0;
            this.entry = new IPv6DynamicBindingEntry();
        }

        /// <summary>
        /// Runs the parameterless constructor first so defaults exist, then assigns through the
        /// setters, so a null entry throws ArgumentNullException.
        /// </summary>
        public IPv6DestBinding(ushort destID, IPv6DynamicBindingEntry entry)
            : this()
        {
            this.DestID = destID;
            this.Entry = entry;
        }

        #endregion

        #region Properties

        public ushort DestID
        {
            
            get { return this.destID; }
            
            set
            {
                // Returns early when the value is unchanged, so no PropertyChanged event fires.
                if (value == this.DestID)
                    return;
                
                this.destID = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }
        public IPv6DynamicBindingEntry Entry
        {
            
            get { return this.entry; }
            
            set
            {
                if (value == this.Entry)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();
                
                this.entry = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Entry"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Two bindings are equal only when both the destination ID and the entry are equal.
        /// </summary>
        public bool Equals(IPv6DestBinding other)
        {
            if ((object)other == null)
                return false;

            return (this.DestID.Equals(other.DestID))
                && (this.Entry.Equals(other.Entry));
        }
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // BinaryWriter writes the ushort as two little-endian bytes; for example, 0x0102 is
            // written as 02 01.
            writer.Write(DestID);
            Entry.Pack(writer);
        }
        /// <summary>
        /// Clones the entry, so the copy does not share the entry object with this instance.
        /// </summary>
        public IPv6DestBinding Clone()
        {
            IPv6DestBinding instance = new IPv6DestBinding();
            instance.DestID = this.DestID;
            instance.Entry = this.Entry.Clone();
            return instance;
        }
        /// <summary>
        /// The entry's size is a constant here, not obtained from the entry, so the total is always
        /// 2 + 47 = 49.
        /// </summary>
        public int GetByteLength()
        {
            int instanceLength = 0;

            instanceLength += sizeof(ushort);
            instanceLength += 47; // Entry
            return instanceLength;
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // Any failure while reading the two ID bytes, such as a short stream, becomes a
                // MessageUnpackException naming "DestID".
                this.DestID = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }

            try
            {
                this.Entry.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Entry", ex.FailurePath);
            }
        }
        object System.ICloneable.Clone() { return this.Clone(); }

        #endregion
    }

    internal class IPv6DestBindingDescriptor : StructureDescriptor<IPv6DestBinding>
    {
        public IPv6DestBindingDescriptor()
            : base("IPv6DestBinding", "I Pv6 Dest Binding", @"An IPv6 binding structure along with destination information", Categories.Layer3, null)
        { }

        /// <summary>
        /// Returns new field descriptors on each call, in the order the fields are packed.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                 new IPv6DestBinding_DestIDFieldDescriptor()
                ,new IPv6DestBinding_EntryFieldDescriptor()
            };
        }
    }
    internal class IPv6DestBinding_DestIDFieldDescriptor : FieldDescriptor<ushort, IPv6DestBinding>
    {
        public IPv6DestBinding_DestIDFieldDescriptor()
            : base("DestID", "Dest I D", "Destination ID")
        { }
        public override ushort GetValue(IPv6DestBinding parent)
        {
            return parent.DestID;
        }
        /// <summary>
        /// Goes through the DestID setter, so a change raises notification.
        /// </summary>
        public override void SetValue(IPv6DestBinding parent, ushort value)
        {
            parent.DestID = value;
        }
    }
    internal class IPv6DestBinding_EntryFieldDescriptor : FieldDescriptor<IPv6DynamicBindingEntry, IPv6DestBinding>
    {
        public IPv6DestBinding_EntryFieldDescriptor()
            : base("Entry", "Entry", "IPv6 binding entry")
        { }
        public override IPv6DynamicBindingEntry GetValue(IPv6DestBinding parent)
        {
            return parent.Entry;
        }
        /// <summary>
        /// Goes through the Entry setter, so a null value throws ArgumentNullException.
        /// </summary>
        public override void SetValue(IPv6DestBinding parent, IPv6DynamicBindingEntry value)
        {
            parent.Entry = value;
        }
    }
    
} // Ends Namespace
