using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Multicast label that is a user ID, MAC DA and VID.
    /// </summary>
    /// <remarks>
    /// Code Signature: 2c92bd6ac46b2bc8425be6a94f4edf0a
    /// </remarks>
    public sealed class TelbezoMulticastGroupDaVid : TelbezoMulticastGroupBase, IEquatable<TelbezoMulticastGroupDaVid>
    {
        /// <summary>
        /// Never null once constructed, for the same reason as in the DA and SA label.
        /// </summary>
        private MacAddress da;
        private ushort vid;

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoMulticastGroupDaVid"/> class.
        /// </summary>
        public TelbezoMulticastGroupDaVid()
        {
            // Must exist before unpacking, because UnpackClassifiedFields calls Da.Unpack on this
            // instance.
            this.da = new MacAddress();
            this.vid = 0;
            // The override only checks this value and stores nothing.
            this.LblType = TelbezoMulticastLabelType.IdDaVid;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoMulticastGroupDaVid"/> class.
        /// </summary>
        /// <param name="length">The TELBEZO Length value for this multicast label.</param>
        /// <param name="userVlan">The user ID for this multicast label.</param>
        /// <param name="da">MAC destination address.</param>
        /// <param name="vid">VLAN ID.</param>
        public TelbezoMulticastGroupDaVid(byte length, ushort userVlan, MacAddress da, ushort vid) : this()
        {
            // A null da throws here through the Da setter.
            this.Length = length;
            this.UserVlan = userVlan;
            this.Da = da;
            this.Vid = vid;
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
        /// Gets or sets Vid.
        /// VLAN ID.
        /// </summary>
        public ushort Vid
        {
            get
            {
                return this.vid;
            }
            // Every ushort value is accepted, including values above 4095; the VLAN range is not
            // checked here.
            set
            {
                this.vid = value;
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
                // The classifier is fixed as IdDaVid, and any other value throws.
                if (value != TelbezoMulticastLabelType.IdDaVid)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from IdDaVid");
                }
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
        public bool Equals(TelbezoMulticastGroupDaVid other)
        {
            if (other == null)
            {
                return false;
            }
            return base.Equals(other) && this.Da.Equals(other.Da) && this.Vid.Equals(other.Vid);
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
            // The type test comes before the cast, so a mismatched type returns false.
            return other != null && typeof(TelbezoMulticastGroupDaVid).IsAssignableFrom(other.GetType()) && this.Equals((TelbezoMulticastGroupDaVid)other);
        }

        /// <summary>
        /// Packs this object into the buffer using the provided BinaryWriter.
        /// Assumes that the BinaryWriter's IsBigEndian field is set correctly.
        /// </summary>
        /// <param name="writer">The BinaryWriter to use during packing.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The order is the common fields, then DA, then VID; it must match
            // UnpackClassifiedFields.
            base.Pack(writer);
            this.Da.Pack(writer);
            // Writes two bytes, in the byte order the writer is set to use.
            writer.Write(this.Vid);
        }

        /// <summary>
        /// Return a copy of this object as the specific type.
        /// IMPORTANT: This method should not be used if the type of the object is
        /// not known at compile time, use <see cref="PackablePackable.Clone"/>.
        /// </summary>
        /// <returns>A copy of this object.</returns>
        public TelbezoMulticastGroupDaVid CloneSpecific()
        {
            TelbezoMulticastGroupDaVid retVal = new TelbezoMulticastGroupDaVid();
            retVal.Length = this.Length;
            retVal.UserVlan = this.UserVlan;
            retVal.Da = this.Da.Clone();
            retVal.Vid = this.Vid;
            return retVal;
        }

        /// <summary>
        /// Six bytes for DA plus two for VID gives 8.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int byteCount = 0;
            byteCount = byteCount + 6;
            byteCount = byteCount + 2;
            return byteCount;
        }

        /// <summary>
        /// Uses the same field order as Pack.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            this.Da.Unpack(reader);
            this.Vid = reader.ReadUInt16();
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
