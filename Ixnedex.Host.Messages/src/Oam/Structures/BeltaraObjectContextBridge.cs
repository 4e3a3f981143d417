using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Object context whose type is fixed to Bridge, with an optional bridge number byte.
    /// </summary>
    public class BeltaraObjectContextBridge : BeltaraObjectContextBase, IEquatable<BeltaraObjectContextBridge>
    {

        private byte bridgeNumber;

        /// <summary>
        /// Creates and initializes a new instance of the class
        /// </summary>
        public BeltaraObjectContextBridge()
        {

            this.bridgeNumber = 0;

            // base.ObjectType is set directly, because the override below rejects values other
            // than Bridge.
            base.ObjectType = BeltaraObjectType.Bridge;
        }

        /// <summary>
        /// Creates a new instance and initializes its fields
        /// </summary>
        public BeltaraObjectContextBridge(byte bridgeNumber)
            : this()
        {
            BridgeNumber = bridgeNumber;
        }

        public byte BridgeNumber
        {
            get { return this.bridgeNumber; }
            set
            {
                if (value == BridgeNumber)
                {
                    return;
                }

                this.bridgeNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BridgeNumber"));
            }
        }

        /// <summary>
        /// Returns True if BridgeNumber length has a value. This field is optional and may not be present.
        /// </summary>
        public bool HasBridgeNumber
        {
            get
            {
                // Presence depends on lengthCache from the base class. Below 128 the bridge number
                // is treated as present. Pack, length and unpack all use this same test.
                if (lengthCache < 128)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// The classifier value used to denote the type of this BeltaraObjectContextBridge
        /// </summary>
        public override BeltaraObjectType ObjectType
        {
            get { return base.ObjectType; }
            set
            {
                if (value != BeltaraObjectType.Bridge)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from Bridge");
                }
            }
        }

        /// <summary>
        /// Check for equality.
        /// </summary>
        public bool Equals(BeltaraObjectContextBridge other)
        {
            if (ReferenceEquals(other, null)) return false;

            if (!base.Equals(other)) return false;
            if (!BridgeNumber.Equals(other.BridgeNumber)) return false;
            // Presence must also match. BridgeNumber is compared even when it is absent.
            if (HasBridgeNumber != other.HasBridgeNumber) return false;

            return (base.Equals(other) && BridgeNumber.Equals(other.BridgeNumber));
        }

        /// <summary>
        /// Check base class for equality. Overridden because type is not sealed.
        /// </summary>
        public override bool Equals(BeltaraObjectContextBase other)
        {
            return !ReferenceEquals(other, null) && typeof(BeltaraObjectContextBridge).IsAssignableFrom(other.GetType()) && Equals((BeltaraObjectContextBridge)other);
        }

        /// <summary>
        /// Pack for serialization
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The byte is written only when present, which keeps Pack consistent with
            // GetSpecificByteLength.
            if (HasBridgeNumber)
            {

                writer.Write(BridgeNumber);
            }
        }

        /// <summary>
        /// Clones this instance
        /// </summary>
        /// <returns>Copy of this instance</returns>
        public BeltaraObjectContextBridge CloneSpecific()
        {
            var copy = new BeltaraObjectContextBridge();

            copy.BridgeNumber = (byte)this.BridgeNumber;
            copy.lengthCache = this.lengthCache;
            copy.unparsedBytes = this.unparsedBytes;
            return copy;
        }

        /// <summary>
        /// Returns the byte length of this message type fields.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int bytes = 0;
            // The length is 1 when the bridge number is present and 0 otherwise.
            if (HasBridgeNumber)
            {
                bytes++;
            }

            return bytes;
        }
        /// <summary>
        /// unpack for serialization
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // The byte is read only when presence is indicated. Otherwise BridgeNumber keeps
                // its current value.
                if (HasBridgeNumber)
                {
                    BridgeNumber = reader.ReadByte();
                }
            }
            catch (Exception) { throw new MessageUnpackException("BridgeNumber"); }
            // Every byte left in the stream is kept as unparsed data. This relies on a seekable
            // stream with a known Length.
            unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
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
