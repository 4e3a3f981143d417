/*
 * Models a vendor-extended message whose opcode is fixed to Dba and whose body is a polymorphic
 * DBA provisioning value, plus descriptors exposing that body. Packing, byte length, equality and
 * cloning all delegate to the held value after the inherited part. Unpacking replaces the body
 * with whatever TelbezoDbaProvBase.StaticUnpack returns. A new instance starts with a
 * TelbezoDbaProvUnknown body, and the setter rejects null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoVendorExtendedDba : TelbezoVendorExtendedBase, IEquatable<TelbezoVendorExtendedDba>
    {
        /// <summary>
        /// Initialised in the constructor and guarded against null in the setter, so the delegating
        /// methods can call it directly.
        /// </summary>
        private TelbezoDbaProvBase value;
        
        public TelbezoVendorExtendedDba()
        {
            this.value = new TelbezoDbaProvUnknown();
            // Set through base.Op because the overriding Op setter only validates.
            base.Op = TelbezoOpCode.Dba;
        }
        
        public TelbezoVendorExtendedDba(TelbezoDbaProvBase value) : this()
        {
            Value = value;
        }
        
        public TelbezoDbaProvBase Value
        {
            get { return value; }
            
            set
            {
                // Here value is the setter's argument, which is why the field is written as
                // this.value. An argument equal by == to the current body is ignored and raises no
                // event.
                if (value == Value)
                    return;
                
                if (value == null)
                    throw new ArgumentNullException();
                
                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        
        public override TelbezoOpCode Op
        {
            get { return base.Op; }
            set
            {
                // Any other opcode throws; assigning Dba again stores nothing.
                if (value != TelbezoOpCode.Dba)
                    throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from Dba");
            }
        }
        
        public bool Equals(TelbezoVendorExtendedDba other)
        {
            if (other == null)
                return false;
            
            // Body equality is decided by the held value's own Equals.
            return
                base.Equals(other) &&
                Value.Equals(other.Value);
        }
        
        public override bool Equals(TelbezoVendorExtendedBase other)
        {
            return other != null &&
                typeof(TelbezoVendorExtendedDba).IsAssignableFrom(other.GetType()) &&
                Equals((TelbezoVendorExtendedDba)other);
        }
        
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The body's bytes follow the inherited part directly; no length is written here.
            Value.Pack(writer);
        }
        

        public TelbezoVendorExtendedDba CloneSpecific()
        {
            TelbezoVendorExtendedDba ret = new TelbezoVendorExtendedDba();
            
            // The body is cloned and cast back, so the copy gets its own body object instead of
            // this one's reference.
            ret.Value = (TelbezoDbaProvBase)Value.Clone();

            return ret;
        }
        

        protected override int GetSpecificByteLength()
        {
            int ret = 0;

            // Whatever length the current body subtype reports.
            ret += Value.GetByteLength();

            return ret;
        }
        

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            
            try
            {
                // Assigned through the property, so a newly unpacked body raises PropertyChanged.
                Value = TelbezoDbaProvBase.StaticUnpack(reader);
            }
            catch (MessageFramework.MessageUnpackException ex)
            {
                // Only MessageUnpackException is caught; it is rethrown under Value while keeping
                // the inner FailurePath. Other exceptions pass through unchanged.
                throw new MessageFramework.MessageUnpackException("Value", ex.FailurePath);
            }
        }
        

        public override object Clone()
        {
            return CloneSpecific();
        }
    }


    class TelbezoVendorExtendedDbaDescriptor : StructureDescriptor<TelbezoVendorExtendedDba>
    {
        public TelbezoVendorExtendedDbaDescriptor() :
            base("TelbezoVendorExtendedDba", "TELBEZO Vendor Extended DBA", "", Categories.Misc, null)
        {
        }
        
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new TelbezoVendorExtendedDba_ValueFieldDescriptor (),
            };
        }
    }
    
    class TelbezoVendorExtendedDba_ValueFieldDescriptor : FieldDescriptor<TelbezoDbaProvBase, TelbezoVendorExtendedDba>
    {
        public TelbezoVendorExtendedDba_ValueFieldDescriptor() :
            base("Value", "Value", "")
        {
        }
        
        public override TelbezoDbaProvBase GetValue(TelbezoVendorExtendedDba parent) { return parent.Value; }
        
        public override void SetValue(TelbezoVendorExtendedDba parent, TelbezoDbaProvBase value) { parent.Value = value; }
    }
}
