using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Multicast label that is a user ID, MAC DA and MAC SA.
    /// </summary>
    /// <remarks>
    /// Code Signature: be8169ff2b24fbfedc0cf849633874ec
    /// </remarks>
    public sealed class TelbezoMulticastGroupDaSa : TelbezoMulticastGroupBase, IEquatable<TelbezoMulticastGroupDaSa>
    {
        /// <summary>
        /// Never null once constructed: the constructor assigns a new address and the Da setter
        /// rejects null, so Pack, Equals and CloneSpecific dereference it without checks.
        /// </summary>
        private MacAddress da;
        private MacAddress sa;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoMulticastGroupDaSa"/> class.
        /// </summary>
        public TelbezoMulticastGroupDaSa()
        {
            // Both addresses must exist before any unpack, because UnpackClassifiedFields fills
            // these instances in place instead of replacing them.
            this.da = new MacAddress();
            this.sa = new MacAddress();
            // The LblType override checks the value and stores it through the base class.
            this.LblType = TelbezoMulticastLabelType.IdDaSa;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoMulticastGroupDaSa"/> class.
        /// </summary>
        /// <param name="length">The TELBEZO Length value for this multicast label.</param>
        /// <param name="userVlan">The user ID for this multicast label.</param>
        /// <param name="da">MAC destination address.</param>
        /// <param name="sa">MAC source address.</param>
        public TelbezoMulticastGroupDaSa(byte length, ushort userVlan, MacAddress da, MacAddress sa) : this()
        {
            // Goes through the properties so a null da or sa throws ArgumentNullException rather
            // than leaving a null field behind.
            this.Length = length;
            this.UserVlan = userVlan;
            this.Da = da;
            this.Sa = sa;
        }

        /// <summary>
        /// Gets or sets Da.
        /// MAC destination address.
        /// </summary>
        public MacAddress Da
        {
            get
            {
                return this.da;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.da = value;
            }
        }

        /// <summary>
        /// Gets or sets Sa.
        /// MAC source address.
        /// </summary>
        public MacAddress Sa
        {
            get
            {
                return this.sa;
            }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                this.sa = value;
            }
        }

        /// <summary>
        /// Gets or sets LblType.
        /// The kind of this multicast
        /// </summary>
        public override TelbezoMulticastLabelType LblType
        {
            get
            {
                return base.LblType;
            }
            set
            {
                // The classifier is fixed by the concrete type; any value other than IdDaSa
                // throws, and assigning IdDaSa stores it in the base class.
                if (value != TelbezoMulticastLabelType.IdDaSa)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDaSa");
                }
                base.LblType = value;
            }
        }

        /// <summary>
        /// Returns whether the passed object is equal to this object.
        /// If other is not null, has the same type as this and has
        /// matching values for all fields then this method
        /// returns true.
        /// </summary>
        /// <param name="other">Another object to compare to.</param>
        /// <returns>True if objects match, otherwise false.</returns>
        public bool Equals(TelbezoMulticastGroupDaSa other)
        {
            if (other == null)
            {
                return false;
            }
            // The base comparison runs first and covers the common fields; the two addresses are
            // compared afterwards with their own Equals.
            return base.Equals(other) && this.Da.Equals(other.Da) && this.Sa.Equals(other.Sa);
        }

        /// <summary>
        /// Returns if the passed in object is equal to this object.
        /// If other is not null, has the same type as this and has
        /// matching values for all fields then this method
        /// returns true.
        /// </summary>
        /// <param name="other">Another object to compare to.</param>
        /// <returns>True if objects match and are the same type, otherwise false.</returns>
        public override bool Equals(TelbezoMulticastGroupBase other)
        {
            // The type test comes before the cast, so a label of another kind returns false
            // instead of throwing InvalidCastException.
            return other != null && typeof(TelbezoMulticastGroupDaSa).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoMulticastGroupDaSa)other);
        }

        /// <summary>
        /// Packs this object into the buffer using the provided BinaryWriter.
        /// Assumes that the BinaryWriter's IsBigEndian field is set correctly.
        /// </summary>
        /// <param name="writer">The BinaryWriter to use during packing.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The byte order must match UnpackClassifiedFields: common fields first, then DA, then
            // SA.
            base.Pack(writer);
            this.Da.Pack(writer);
            this.Sa.Pack(writer);
        }

        /// <summary>
        /// Return a copy of this object as the specific type.
        /// IMPORTANT: This method should not be used if the type of the object is
        /// not known at compile time, use <see cref="PackablePackable.Clone"/>.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public TelbezoMulticastGroupDaSa CloneSpecific()
        {
            TelbezoMulticastGroupDaSa retVal = new TelbezoMulticastGroupDaSa();
            retVal.Length = this.Length;
            retVal.UserVlan = this.UserVlan;
            // The addresses are cloned so that changing the copy cannot change this object.
            retVal.Da = this.Da.Clone();
            retVal.Sa = this.Sa.Clone();
            return retVal;
        }

        /// <summary>
        /// Six bytes for DA plus six for SA gives 12, which is added to the common length.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int byteCount = 0;
            byteCount = byteCount + 6;
            byteCount = byteCount + 6;
            return byteCount;
        }

        /// <summary>
        /// Reads only what follows the common fields, in the same order that Pack writes them.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.Da.Unpack(reader);
            this.Sa.Unpack(reader);
        }

        /// <summary>
        /// Return a copy of this object as the base type.
        /// IMPORTANT: This method should not be used if the type of the object is
        /// not known at compile time, use CloneSpecific.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public override object Clone()
        {
            return this.CloneSpecific();
        }
    }
}
