using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    #region BeltaraObjectContextBridgePort
    /// <summary>
    /// Defines an OAM Beltara object context structure using an bridge port value
    /// </summary>
    public class BeltaraObjectContextBridgePort : BeltaraObjectContextBase, IEquatable<BeltaraObjectContextBridgePort>
    {
        #region Data
        /// <summary>
        /// A single byte, so any value from 0 to 255 fits.
        /// </summary>
        private Byte portNumber;
        #endregion

        #region Construction
        /// <summary>
        /// Creates a new instance with the default values
        /// </summary>
        public BeltaraObjectContextBridgePort()
            : base()
        {
            // The classifier is set through base because this class's own setter only accepts
            // BridgePort and stores nothing.
            portNumber = 0x00;
            //Set the classifier's default value
            base.ObjectType = BeltaraObjectType.BridgePort;
        }

        /// <summary>
        /// Creates a new instance with the specified values
        /// </summary>
        /// <param name="portNumber">Single Byte value that identifies a port number on the 7120 (or compatible device). Range is 0 to 255. For a 3120 value is typically 0 - 3.</param>
        public BeltaraObjectContextBridgePort(Byte portNumber)
            : this()
        {
            PortNumber = portNumber;
        }
        #endregion

        #region Properties
        #region PortNumber
        /// <summary>
        /// Single Byte value that identifies a port number on the 7120 (or compatible device). Range is 0 to 255. For a 3120 value is typically 0 - 3.
        /// </summary>
        public Byte PortNumber
        {
            get
            {
                return portNumber;
            }
            set
            {
                if (value.Equals(PortNumber)) return;

                portNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PortNumber"));
            }
        }

        /// <summary>
        /// Returns true if PortNumber is expected to have a value based on other data in the structure.
        /// </summary>
        public Boolean HasPortNumber
        {
            get
            {
                // A length of 128 or more in the cached header means no port byte follows; when
                // nothing is cached the port is assumed present.
                if (lengthCache >= 128) return false;
                return true;
            }
        }
        #endregion

        #region ObjectType
        /// <inheritdoc />
        public override BeltaraObjectType ObjectType
        {
            get
            {
                return base.ObjectType;
            }
            set
            {
                // Any other classifier throws; setting BridgePort itself is accepted but has no
                // effect.
                if (value != BeltaraObjectType.BridgePort)
                {
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from BridgePort");
                }
            }
        }
        #endregion
        #endregion

        #region IEquatable
        /// <inheritdoc />
        public Boolean Equals(BeltaraObjectContextBridgePort other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            if (base.Equals(other))
            {
                if (PortNumber.Equals(other.PortNumber))
                {
                    // Two instances with the same port still differ if only one of them would
                    // carry the port byte.
                    if (HasPortNumber != other.HasPortNumber)
                        return false;
                    return true;
                }
            }
            return false;
        }

        /// <inheritdoc />
        public override Boolean Equals(BeltaraObjectContextBase other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            // Subclasses also pass this check, so the comparison works on any BridgePort-derived
            // instance.
            if (!typeof(BeltaraObjectContextBridgePort).IsAssignableFrom(other.GetType()))
                return false;
            return Equals((BeltaraObjectContextBridgePort)other);
        }
        #endregion

        #region Packing
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
            // The byte is written only when HasPortNumber is true, which keeps Pack in step with
            // GetSpecificByteLength.
            if (HasPortNumber)
                writer.Write(PortNumber);
        }

        /// <inheritdoc />
        public BeltaraObjectContextBridgePort CloneSpecific()
        {
            BeltaraObjectContextBridgePort newInstance = new BeltaraObjectContextBridgePort();
            newInstance.PortNumber = PortNumber;
            newInstance.lengthCache = lengthCache;
            newInstance.unparsedBytes = unparsedBytes;
            return newInstance;
        }

        /// <inheritdoc />
        protected override Int32 GetSpecificByteLength()
        {
            Int32 length = 0;
            // Adds either 0 or 1, matching the optional port byte.
            if (HasPortNumber) length += 1;
            return length;
        }

        /// <inheritdoc />
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // HasPortNumber relies on the length the base has already read, so the base must
                // unpack its header first.
                if (HasPortNumber)
                    PortNumber = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PortNumber");
            }
            // Whatever is left in the stream is kept as unparsed bytes, so this must be the last
            // read.
            unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((Int32)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        #endregion

        #region ICloneable
        /// <summary>
        /// Creates an exact copy of the object
        /// </summary>
        public override Object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
    #endregion
}
