/*
 * Pairs a destination ID with an IPv4 DHCP dynamic binding as a packable structure with
 * change-notifying properties. The structure packs as a 2-byte DestID followed by the binding's
 * own packing, and Unpack reads in the same order. The clone gets its own copy of the binding. A
 * descriptor registers the structure and gives generic access to its two fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class IPv4DhcpDynamicDestBinding : PackableNotifyBase,
        ICustomType,
        IEquatable<IPv4DhcpDynamicDestBinding>
    {
        private ushort destID;
        /// <summary>
        /// Never null: the constructor creates a binding and the setter rejects null.
        /// </summary>
        private IPv4DhcpDynamicBinding binding;

        public IPv4DhcpDynamicDestBinding()
            : base()
        {
            this.destID = 0x0;

            this.binding = new IPv4DhcpDynamicBinding();
        }
        
        /// <summary>
        /// Runs the default constructor first, then assigns through the properties, so the same
        /// checks and change events apply.
        /// </summary>
        public IPv4DhcpDynamicDestBinding(
                ushort destID,
                IPv4DhcpDynamicBinding binding)
            : this()
        {
            DestID = destID;
            
            Binding = binding;
        }
        
        public ushort DestID 
        {
            get { return this.destID; }
            set
            {
                if (value == DestID)
                    return;

                this.destID = value;

                OnPropertyChanged(new PropertyChangedEventArgs("DestID"));
            }
        }
        
        public IPv4DhcpDynamicBinding Binding 
        {
            get { return this.binding; }
            set
            {
                // The equality check runs before the null check, so reassigning the current
                // binding raises no event.
                if (value == Binding)
                    return;

                if (value == null) throw new ArgumentNullException();

                this.binding = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Binding"));
            }
        }
        
        public bool Equals(IPv4DhcpDynamicDestBinding other)
        {
            if (other == null)
                return false;
                
            // Equal only when both DestID and Binding.Equals match; a null argument gives false.
            return DestID.Equals(other.DestID) && Binding.Equals(other.Binding);
        }

        #region Overrides of PackableNotifyBase

        /// <summary>
        /// The write order here must match the read order in Unpack.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write(DestID);
            Binding.Pack(writer);
        }

        #endregion
        
        #region ICloneable Members

        public IPv4DhcpDynamicDestBinding Clone()
        {
            IPv4DhcpDynamicDestBinding clone = new IPv4DhcpDynamicDestBinding();
            
            clone.DestID = DestID;
            // The binding goes through its own Clone rather than having the same reference
            // assigned.
            clone.Binding = Binding.Clone();
            
            return (IPv4DhcpDynamicDestBinding)clone;
        }
        
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Fixed count: 2 bytes for DestID plus 30 for the binding; it is not computed from
        /// Binding, so it must track the binding's packed size.
        /// </summary>
        public int GetByteLength()
        {
            int bytes = 0;

            bytes += 2; //DestID
            bytes += 30; //Binding

            return bytes;
        }

        #endregion

        #region Overrides of PackableNotifyBase

        public override void Unpack(BinaryReader reader)
        {
            try { DestID = reader.ReadUInt16(); }
            catch (Exception)
            {
                throw new MessageUnpackException("DestID");
            }

            // Only MessageUnpackException is caught here; it is rethrown with "Binding" prefixed
            // to the inner failure path, and other exception types pass through unchanged.
            try { Binding.Unpack(reader); }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Binding", ex.FailurePath);
            }
        }       

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

    }


    /// <summary>
    /// Registers the structure in the Layer3 category and lists DestID before Binding, matching the
    /// wire order.
    /// </summary>
    class IPv4DhcpDynamicDestBindingDescriptor : StructureDescriptor<IPv4DhcpDynamicDestBinding>
    {
        public IPv4DhcpDynamicDestBindingDescriptor()
            :
            base(
            "IPv4DhcpDynamicDestBinding",
            "I Pv4 Dhcp Dynamic Dest Binding",
            "Single IPv4 DHCP dynamic binding information per destination",
            Categories.Layer3) { }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
                       {
                           new IPv4DhcpDynamicDestBinding_DestIDFieldDescriptor(),
                           new IPv4DhcpDynamicDestBinding_BindingFieldDescriptor(),
                       };
        }
    }

    /// <summary>
    /// Generic read and write access to DestID.
    /// </summary>
    class IPv4DhcpDynamicDestBinding_DestIDFieldDescriptor : FieldDescriptor<ushort, IPv4DhcpDynamicDestBinding>
    {
        public IPv4DhcpDynamicDestBinding_DestIDFieldDescriptor()
            : base(
            "DestID",
            "Dest I D",
            "Destination ID")
        { }

        #region Overrides of FieldDescriptor<ushort,IPv4DhcpDynamicDestBinding>

        public override ushort GetValue(IPv4DhcpDynamicDestBinding parent)
        {
            return parent.DestID;
        }

        public override void SetValue(IPv4DhcpDynamicDestBinding parent, ushort value)
        {
            parent.DestID = value;
        }

        #endregion
    }

    /// <summary>
    /// Generic read and write access to Binding; SetValue goes through the property setter, so null
    /// is rejected.
    /// </summary>
    class IPv4DhcpDynamicDestBinding_BindingFieldDescriptor : FieldDescriptor<IPv4DhcpDynamicBinding, IPv4DhcpDynamicDestBinding>
    {
        public IPv4DhcpDynamicDestBinding_BindingFieldDescriptor()
            : base(
            "Binding",
            "Binding",
            "IPv4 DHCP binding")
        { }

        #region Overrides of FieldDescriptor<IPv4DhcpDynamicBinding,IPv4DhcpDynamicDestBinding>

        public override IPv4DhcpDynamicBinding GetValue(IPv4DhcpDynamicDestBinding parent)
        {
            return parent.Binding;
        }

        public override void SetValue(IPv4DhcpDynamicDestBinding parent, IPv4DhcpDynamicBinding value)
        {
            parent.Binding = value;
        }

        #endregion
    }

}
