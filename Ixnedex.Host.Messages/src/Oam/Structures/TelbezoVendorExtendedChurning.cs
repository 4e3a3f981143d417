/*
 * Models the Churning vendor-extended operation, whose payload is one polymorphic churning
 * provisioning value. The constructor pins Op to Churning and starts with a
 * TelbezoChurningProvUnknown, so Value begins non-null. Pack writes the base part and then Value,
 * and GetSpecificByteLength asks Value for its own length. UnpackClassifiedFields replaces Value
 * with whatever TelbezoChurningProvBase.StaticUnpack returns.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.IO;
using System.Linq;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public partial class TelbezoVendorExtendedChurning : TelbezoVendorExtendedBase, IEquatable<TelbezoVendorExtendedChurning>
    {
        private TelbezoChurningProvBase value;

        public TelbezoVendorExtendedChurning()
        {
            value = new TelbezoChurningProvUnknown();
            base.Op = TelbezoOpCode.Churning;                              //Classifier
        }

        public TelbezoVendorExtendedChurning(TelbezoChurningProvBase value)
            : this()
        {
            Value = value;
        }

        public TelbezoChurningProvBase Value
        {
            get { return value; }
            set
            {
                // Reassigning the instance already held returns without an event; null throws.
                if (ReferenceEquals(value, Value))
                    return;
                if (value == null)
                    throw new ArgumentNullException();

                // Here value is the setter parameter, so the field needs this.; the getter's bare
                // value is the field.
                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        public override TelbezoOpCode Op
        {
            get
            {
                return base.Op;
            }
            set
            {
                // Churning is accepted silently; anything else throws, so the classifier stays
                // fixed.
                if (value != TelbezoOpCode.Churning)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Churning");
            }
        }

        public bool Equals(TelbezoVendorExtendedChurning other)
        {
            if (other == null)
                return false;

            return base.Equals(other)
                && Value.Equals(other.Value);
        }

        public override bool Equals(TelbezoVendorExtendedBase other)
        {
            return other != null
                && typeof(TelbezoVendorExtendedChurning).IsAssignableFrom(other.GetType())
                && Equals((TelbezoVendorExtendedChurning)other);
        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            Value.Pack(writer);
        }

        public TelbezoVendorExtendedChurning CloneSpecific()
        {
            TelbezoVendorExtendedChurning clone = new TelbezoVendorExtendedChurning();
            // Clone returns object, so the cast restores the base type; the setter then rejects a
            // null result.
            clone.Value = (TelbezoChurningProvBase)Value.Clone();
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            int length = 0;
            // The length follows the current Value's own GetByteLength rather than a constant.
            length += Value.GetByteLength();
            return length;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // Value (PO)
            try
            {
                // Value is replaced through the setter with the object StaticUnpack returns, so
                // the held subtype follows what was read rather than the one held before.
                Value = TelbezoChurningProvBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                // Wraps a nested failure with the field name Value and the inner FailurePath;
                // other exception types pass through.
                throw new MessageUnpackException("Value", ex.FailurePath);
            }
        }

        public override Object Clone()
        {
            return CloneSpecific();
        }
    }
}
