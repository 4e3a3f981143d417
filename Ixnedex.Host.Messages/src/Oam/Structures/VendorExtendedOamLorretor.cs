using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// OAM vendor extension whose OUI is fixed to Lorretor. The body is a LORRETOR-specific structure.
    /// </summary>
    public class VendorExtendedOamLorretor : VendorExtendedOamBase, IEquatable<VendorExtendedOamLorretor>
    {

        private LorretorVendorExtendedBase value;

        /// <summary>
        /// Creates and initializes a new instance of the class
        /// </summary>
        public VendorExtendedOamLorretor()
        {

            // The body starts as an unknown LORRETOR structure, so Value is never null.
            this.value = new LorretorVendorExtendedUnknown();

            // base.Oui is set directly, because the override below rejects anything other than
            // Lorretor.
            base.Oui = WellKnownOui.Lorretor;
        }

        /// <summary>
        /// Creates a new instance and initializes its fields
        /// </summary>
        public VendorExtendedOamLorretor(LorretorVendorExtendedBase value)
            : this()
        {
            Value = value;
        }

        public LorretorVendorExtendedBase Value
        {
            get { return this.value; }
            set
            {
                // The check uses reference comparison, so an equal but distinct object still
                // replaces the body and raises a notification.
                if ((object)value == (object)Value)
                {
                    return;
                }

                if ((object)value == null)
                {
                    throw new ArgumentNullException();
                }

                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }
        /// <summary>
        /// The classifier value used to denote the type of this VendorExtendedOamLorretor
        /// </summary>
        public override WellKnownOui Oui
        {
            get { return base.Oui; }
            set
            {
                // Assigning Lorretor is accepted and does nothing. Any other value throws, so the
                // classifier cannot change.
                if (value != WellKnownOui.Lorretor)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Lorretor");
                }
            }
        }

        /// <summary>
        /// Check for equality.
        /// </summary>
        public bool Equals(VendorExtendedOamLorretor other)
        {
            if (ReferenceEquals(other, null)) return false;

            return (base.Equals(other) && Value.Equals(other.Value));
        }

        /// <summary>
        /// Check base class for equality. Overridden because type is not sealed.
        /// </summary>
        public override bool Equals(VendorExtendedOamBase other)
        {
            // This accepts only Lorretor instances or subclasses, so comparing against another OUI
            // subclass returns false.
            return !ReferenceEquals(other, null) && typeof(VendorExtendedOamLorretor).IsAssignableFrom(other.GetType()) && Equals((VendorExtendedOamLorretor)other);
        }

        /// <summary>
        /// Pack for serialization
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            // The OUI is written first, then the body, which is the same order StaticUnpack reads.
            base.Pack(writer);
            Value.Pack(writer);
        }

        /// <summary>
        /// Clones this instance
        /// </summary>
        /// <returns>Copy of this instance</returns>
        public VendorExtendedOamLorretor CloneSpecific()
        {
            var copy = new VendorExtendedOamLorretor();

            // The body is deep-cloned. The copy's OUI already equals Lorretor from its constructor.
            copy.Value = (LorretorVendorExtendedBase)this.Value.Clone();
            return copy;
        }

        /// <summary>
        /// Returns the byte length of this message type fields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int bytes = 0;
            bytes += ((IHasByteLength)Value).GetByteLength();

            return bytes;
        }
        /// <summary>
        /// unpack for serialization
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            // The nested failure path is kept so the error points into Value.
            try { Value = LorretorVendorExtendedBase.StaticUnpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Value", e.FailurePath); }
        }

        /// <summary>
        /// Calls specific method for cloning this instance.
        /// </summary>
        /// <returns>Copy</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }
}
