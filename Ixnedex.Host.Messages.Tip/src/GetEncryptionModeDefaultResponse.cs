using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class grouping code.
    /// 
    /// Class GetEncryptionModeDefaultResponse implements IMessageResponse interface.
    /// 
    /// Class is used to retrieve the default encryption mode.
    /// </summary>
    public sealed class GetEncryptionModeDefaultResponse : PackableBase, IMessageResponse, IEquatable<GetEncryptionModeDefaultResponse>
    {
        /// <summary>
        /// The wire order is port, then Mode as one byte, then KeyExchangeTimeout as two bytes.
        /// Pack, Unpack and GetByteLength must all keep that order.
        /// </summary>
        private PortLabel targetPort;
        private EncryptMode mode;
        private UInt16 keyExchangeTimeout;

        #region IMessagePart Implementation

        /// <summary>
        /// The message ID assigned to GetEncryptionModeDefaultResponse messages.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return 392; } }

        #endregion

        #region IEquatable<GetEncryptionModeDefaultResponse> Implementation

        /// <summary>
        /// Compares the fields of this message against another message to
        /// determine if they contain the same contents.
        /// </summary>
        /// <param name="other">The message to compare this one to.</param>
        /// <returns>True if all fields are the same, False otherwise.</returns>
        public Boolean Equals(GetEncryptionModeDefaultResponse other)
        {
            // A null argument returns false, and the cast to Object makes this a plain reference
            // test for null.
            if ((Object)other == null)
                return false;

            return TargetPort.Equals(other.TargetPort) &&
                Mode.Equals(other.Mode) &&
                KeyExchangeTimeout.Equals(other.KeyExchangeTimeout);
        }

        #endregion

        #region PackableBase Overrides

        /// <summary>
        /// Packs all of the message's fields to a
        /// byte buffer stream.
        /// </summary>
        /// <param name="writer">The source byte buffer.</param>
        public override void Pack(BinaryWriter writer)
        {
            TargetPort.Pack(writer);
            // Mode goes out as a single byte, so an enum value above 255 would be cut short on the
            // wire.
            writer.Write((Byte)Mode);
            // BinaryWriter writes the UInt16 little-endian, giving two bytes.
            writer.Write(KeyExchangeTimeout);
        }

        /// <summary>
        /// Reads all of the message's fields from a
        /// byte buffer stream.
        /// </summary>
        /// <param name="reader">The destination byte buffer.</param>
        public override void Unpack(BinaryReader reader)
        {
            TargetPort.Unpack(reader);
            // Any byte read in becomes an EncryptMode, including values that match no named
            // member.
            Mode = (EncryptMode)reader.ReadByte();
            KeyExchangeTimeout = reader.ReadUInt16();
        }

        /// <summary>
        /// Gets the packed byte length of an instance of the message.
        /// </summary>
        /// <returns>The length in bytes.</returns>
        public int GetByteLength()
        {
            var result = 0;
            result += TargetPort.GetByteLength();
            // These are the one byte for Mode and the two bytes for KeyExchangeTimeout. For
            // example, a 4-byte label gives 4 + 1 + 2 = 7 bytes.
            result += 1;
            result += 2;
            return result;
        }
        #endregion

        #region Construction

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetEncryptionModeDefaultResponse()
        {
            targetPort = new PortLabel();
            // A new reply starts at EncryptMode.None with a timeout of 0 until Unpack fills it in.
            mode=EncryptMode.None;
            keyExchangeTimeout=0;
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// TargetPort
        /// </summary>
        public PortLabel TargetPort
        {
            get { return targetPort; }
            set
            {
                // Refusing null keeps Pack, Equals and Clone free of null checks on the port.
                if (value == null)
                    throw new ArgumentNullException();

                targetPort = value;
            }
        }

        /// <summary>
        /// Mode
        /// </summary>
        public EncryptMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }

        /// <summary>
        /// KeyExchangeTimeout
        /// </summary>
        public UInt16 KeyExchangeTimeout
        {
            get { return keyExchangeTimeout; }
            set { keyExchangeTimeout= value; }
        }
        #endregion

        #region ICloneable Implementation

        /// <summary>
        /// Create a deep copy of this message.
        /// </summary>
        public GetEncryptionModeDefaultResponse Clone()
        {
            var result = new GetEncryptionModeDefaultResponse();
            // The label is cloned while Mode and the timeout are copied by value, which makes this
            // a deep copy.
            result.TargetPort = TargetPort.Clone();
            result.Mode = Mode;
            result.KeyExchangeTimeout = KeyExchangeTimeout;
            return result;
        }

        /// <summary>
        /// Create a deep copy of this message.
        /// </summary>
        object ICloneable.Clone() { return Clone(); }
        #endregion

        /// <summary>
        /// Converts to SetRequest
        /// </summary>
        /// <returns>SetEncryptionModeDefaultRequest.</returns>
        public SetEncryptionModeDefaultRequest ToSetRequest()
        {
            // This builds a set request that writes back exactly what was read, with its own copy
            // of the port label.
            var result = new SetEncryptionModeDefaultRequest();
            result.TargetPort = this.TargetPort.Clone();
            result.Mode = this.Mode;
            result.KeyExchangeTimeout=this.KeyExchangeTimeout;
            return result;
        }
    }
}
