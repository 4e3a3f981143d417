using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region VendorExtendedOamTelbezo

    /// <summary>
    /// Vendor-extended OAM frame whose OUI is fixed to Telbezo. The body after the base header is one
    /// TelbezoVendorExtendedBase value.
    /// </summary>
    public class VendorExtendedOamTelbezo : VendorExtendedOamBase, IEquatable<VendorExtendedOamTelbezo>
    {

        TelbezoVendorExtendedBase value;

        public VendorExtendedOamTelbezo()
            : base()
        {
            // Starts with an Unknown value so that Value is never null and Pack and Equals can
            // dereference it.
            value = new TelbezoVendorExtendedUnknown();
            // The base setter is used here because the overridden Oui setter would not store
            // anything.
            base.Oui = WellKnownOui.Telbezo;
        }

        public VendorExtendedOamTelbezo(TelbezoVendorExtendedBase value)
            : this()
        {
            Value = value;
        }

        /// <summary>
        /// Value
        /// </summary>
        /// <remarks>
        /// Content depends on the value of <see cref="TelbezoVendorExtendedBase.Leaf"/>:<br />
        /// 
        /// <list type="table">
        /// <listheader>
        /// <term> <see cref="TelbezoVendorExtendedBase.Leaf"/> </term>
        /// <term> Value Type </term>
        /// </listheader>
        /// <item>
        /// <term> <see cref="TelbezoVendorExtendedLeaf.Verbose"/> </term>
        /// <term> <see cref="TelbezoVendorExtendedVerbose"/> </term>
        /// </item>
        /// <item>
        /// <term> <see cref="TelbezoVendorExtendedLeaf.VerboseReply"/> </term>
        /// <term> <see cref="TelbezoVendorExtendedVerboseReply"/> </term>
        /// </item>
        /// </list>
        /// </remarks>
        public TelbezoVendorExtendedBase Value
        {
            get
            {
                return value;
            }
            set
            {
                // Assigning the same instance again is skipped, so no PropertyChanged event is
                // raised for it.
                if (ReferenceEquals(value, Value)) { return; }

                if(value==null)
                {
                    // Null is rejected to keep the rule that Value is never null.
                    throw new ArgumentNullException();
                }
                this.value = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Value"));
            }
        }

        /// <summary>
        /// Indicates the fields in this specialized instance and the fields in the base type instance describe the same type of object.
        /// </summary>
        public override WellKnownOui Oui
        {
            get
            {
                return base.Oui;
            }
            set
            {
                // A matching value is accepted but not stored, because base.Oui already holds Telbezo.
                // Any other value throws.
                if (value != WellKnownOui.Telbezo)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Telbezo");
                }
            }
        }
        public bool Equals(VendorExtendedOamTelbezo other)
        {
            if ((object)other == null) { return false; }
            return base.Equals(other) &&
            Value.Equals(other.Value);
        }

        public override bool Equals(VendorExtendedOamBase other)
        {
            if ((object)other == null) { return false; }
            // A base-typed comparison with a different subtype returns false instead of failing on
            // the cast.
            if (!typeof(VendorExtendedOamTelbezo).IsAssignableFrom(other.GetType())) { return false; }
            return Equals((VendorExtendedOamTelbezo)other);

        }

        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The header must be written first: the value follows it on the wire, and Unpack reads
            // in the same order.
            Value.Pack(writer);
        }

        /// <summary>
        /// Creates a clone of this instance.
        /// </summary>
        /// <returns>A reference to the clone instance.</returns>
        public new VendorExtendedOamTelbezo CloneSpecific()
        {
            var clone = new VendorExtendedOamTelbezo();
            // A deep copy, so the clone's Value is a different object from this one's.
            clone.Value = (TelbezoVendorExtendedBase)Value.Clone();
            return clone;
        }

        protected override int GetSpecificByteLength()
        {
            var length = 0;
            length += Value.GetByteLength();
            return length;
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // The concrete value type is chosen by StaticUnpack from the leaf it reads.
                Value = TelbezoVendorExtendedBase.StaticUnpack(reader);

            }
            catch(MessageUnpackException ex)
            {
                // The failure is re-thrown under the name "Value" so that the path shows where
                // decoding stopped.
                throw new MessageUnpackException("Value",ex.FailurePath);
            }

        }

        public override object Clone()
        {
            return CloneSpecific();
        }

    }
    #endregion
    #region VendorExtendedOamTelbezoDescriptor

    /// <summary>
    /// Descriptions for the fields and properties of <see cref="VendorExtendedOamTelbezo"/>
    /// </summary>
    internal class VendorExtendedOamTelbezoDescriptor
        : StructureDescriptor<VendorExtendedOamTelbezo>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="VendorExtendedOamTelbezoDescriptor"/>
        /// </summary>
        public VendorExtendedOamTelbezoDescriptor()
            : base(
                "VendorExtendedOamTelbezo",
                "Vendor Extended OAM TELBEZO",
                "",
                Categories.Misc)
        { }

        /// <summary>
        /// Descriptors for the fields and properties of <see cref="VendorExtendedOamTelbezo"/>
        /// </summary>
        /// <returns>The fields descriptors for this structure</returns>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]{
                new VendorExtendedOamTelbezo_ValueFieldDescriptor(),
            };
        }
    }
    #endregion

    #region VendorExtendedOamTelbezo_ValueFieldDescriptor

    /// <summary>
    /// Describes the Value field of <see cref="VendorExtendedOamTelbezo"/>.
    /// </summary>
    internal class VendorExtendedOamTelbezo_ValueFieldDescriptor
        : FieldDescriptor<TelbezoVendorExtendedBase, VendorExtendedOamTelbezo>
    {
        /// <summary>
        /// Initializes a new instance of <see cref="VendorExtendedOamTelbezo_ValueFieldDescriptor"/>.
        /// </summary>
        public VendorExtendedOamTelbezo_ValueFieldDescriptor()
            : base("Value", "Value", "")
        { }

        /// <summary>
        /// Retrieves the value the referenced instance.
        /// </summary>
        /// <param name="parent">The instance to retrieve the value from.</param>
        /// <returns>The value of the field this descriptor describes.</returns>
        public override TelbezoVendorExtendedBase GetValue(VendorExtendedOamTelbezo parent)
        {
            return parent.Value;
        }

        /// <summary>
        /// Assigns the field define by this descriptor the value supplied always succeeds.
        /// </summary>
        /// <param name="parent">The instance for the field this descriptor describes.</param>
        /// <param name="value">The value to assign to the field this descriptor describes in the referenced instance.</param>
        public override void SetValue(VendorExtendedOamTelbezo parent, TelbezoVendorExtendedBase value)
        {
            parent.Value = value;
        }
    }
    #endregion
}
