using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get Port Auto Negotiation Capabilities
    /// </summary>
    public
    sealed class GetPortAutoNegotiationCapabilitiesResponse : PackableBase, IMessageResponse, IEquatable<GetPortAutoNegotiationCapabilitiesResponse>
    {
        #region Fields
        /// <summary>
        /// onuPort is kept non-null by the constructor and setter. The two caps fields are
        /// value-type flag sets and default to None.
        /// </summary>
        private PortLabel onuPort;
        private OnuAutoNegoCaps currentCaps;
        private OnuAutoNegoCaps physicalCaps;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new get port auto negotiation capabilities response object
        /// </summary>
        public
        GetPortAutoNegotiationCapabilitiesResponse()
        {
            onuPort = new PortLabel();
            currentCaps = OnuAutoNegoCaps.None;
            physicalCaps = OnuAutoNegoCaps.None;
        }
        #endregion
        #region Properties
        /// <summary>
        /// ONU port to manage
        /// </summary>
        public
        PortLabel OnuPort
        {
            get { return onuPort; }
            set
            {
                // Null is rejected because Pack, Unpack, Equals and Clone all dereference OnuPort.
                if (((object)value) == null) throw new ArgumentNullException();
                onuPort = value;
            }
        }
        /// <summary>
        /// Bitmap of current capabilities
        /// </summary>
        public
        OnuAutoNegoCaps CurrentCaps
        {
            get { return currentCaps; }
            set
            {
                // Any value is accepted, including bit combinations the enum does not name.
                currentCaps = value;
            }
        }
        /// <summary>
        /// Bitmap of physical capabilities
        /// </summary>
        public
        OnuAutoNegoCaps PhysicalCaps
        {
            get { return physicalCaps; }
            set
            {
                physicalCaps = value;
            }
        }
        #endregion
        /// <summary>
        /// Returns the ID value received from an NGPON MDC.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 128; } }
        #region IBytePackable Methods
        /// <summary>
        /// Determines if this object is equal to another object
        /// </summary>
        /// <param name="other">Other object to compare to</param>
        /// <returns>True if both objects are equal, otherwise false</returns>
        public
        bool Equals(GetPortAutoNegotiationCapabilitiesResponse other)
        {
            if (((object)other) == null) return false;
            return OnuPort.Equals(other.OnuPort)
                && CurrentCaps.Equals(other.CurrentCaps)
                && PhysicalCaps.Equals(other.PhysicalCaps);
        }

        /// <summary>
        /// Pack this object into the provided <see cref="System.IO.BinaryWriter"/>.
        /// </summary>
        /// <param name="writer">The BinaryWriter to pack this object into.</param>
        public
        override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
            // Each caps bitmap goes on the wire as a 16-bit value. BinaryWriter writes it
            // little-endian, and any enum bits above 16 are dropped.
            writer.Write((UInt16)currentCaps);
            writer.Write((UInt16)physicalCaps);
        }

        /// <summary>
        /// Unpack this object from the provided <see cref="System.IO.BinaryReader"/>
        /// </summary>
        /// <param name="reader">The BinaryReader to unpack this object from.</param>
        public
        override void Unpack(BinaryReader reader)
        {
            OnuPort.Unpack(reader);
            // Order must mirror Pack: port, then current caps, then physical caps. Unknown bits
            // pass through unchecked.
            currentCaps = (OnuAutoNegoCaps)reader.ReadUInt16();
            physicalCaps = (OnuAutoNegoCaps)reader.ReadUInt16();
        }
        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of this object when packed
        /// </summary>
        /// <returns>The length of this object when packed</returns>
        public
        int GetByteLength()
        {
            var length = 0;
            length += OnuPort.GetByteLength();
            // The two 2-byte caps fields. With a 3-byte port label, for example, the total would
            // be 7.
            length += 2;
            length += 2;
            return length;
        }

        #endregion
        #region ICloneable Methods

        /// <summary>
        /// Creates a shallow copy of this object
        /// </summary>
        /// <returns>A shallow copy of this object</returns>
        public
        GetPortAutoNegotiationCapabilitiesResponse Clone()
        {
            var gpancr = new GetPortAutoNegotiationCapabilitiesResponse();
            gpancr.OnuPort = OnuPort.Clone();
            gpancr.CurrentCaps = CurrentCaps;
            gpancr.PhysicalCaps = PhysicalCaps;
            return gpancr;
        }
        object System.ICloneable.Clone() { return Clone(); }
        #endregion
        /// <summary>
        /// Creates a <see cref="Ixnedex.Host.Messages.Tip.SetPortAutoNegotiationCapabilitiesRequest"/> from this response, setting all corresponding fields
        /// </summary>
        /// <returns>New <see cref="Ixnedex.Host.Messages.Tip.SetPortAutoNegotiationCapabilitiesRequest"/> with corresponding fields set</returns>
        public
        SetPortAutoNegotiationCapabilitiesRequest ToSetRequest()
        {
            var spancr = new SetPortAutoNegotiationCapabilitiesRequest();
            spancr.OnuPort = this.OnuPort.Clone();
            // PhysicalCaps is left out. It is only reported, and the Set request has no such
            // field.
            spancr.CurrentCaps = this.CurrentCaps;
            return spancr;
        }
    }
}
