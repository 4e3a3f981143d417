/*
 * Holds the reply to message 0x00EE: the ONU port sent back, plus a 16-bit DestBmp, serialized as
 * the port followed by two bytes. GetOnuArpReplicationPathRequest's SendResult compares this
 * OnuPort with the request's port. If a successful reply names a different port, it throws
 * IDFieldMismatchException. ToSetRequest copies both fields into a
 * SetOnuArpReplicationPathRequest, passing a clone of the port rather than this message's own
 * reference.
 */
namespace Ixnedex.Host.Messages.Tip
{
    using System;
    using System.IO;

    using Ixnedex.Host.MessageFramework;
    using Ixnedex.Host.Messages.Tip.Structures;
    
    public sealed class GetOnuArpReplicationPathResponse : PackableBase, IMessageResponse, IEquatable<GetOnuArpReplicationPathResponse>
    {
    #region Instance Variables
        private PortLabel onuPort;
        /// <summary>
        /// The constructor sets this to 0. The setter accepts any UInt16 from 0 to 65535 without
        /// checking.
        /// </summary>
        private UInt16 destBmp;
    #endregion
    #region Constructor
        public GetOnuArpReplicationPathResponse()
        {
            onuPort = new PortLabel();
            destBmp = 0x0000;
        }
    #endregion
    #region Properties
        public PortLabel OnuPort
        {
            get { return onuPort; }
            set 
            {
                if (value == null)
                    throw new ArgumentNullException();
                onuPort = value; 
            }
        }
        
        public UInt16 DestBmp
        {
            get { return destBmp; }
            set { destBmp = value; }
        }
        
        /// <summary>
        /// Gets the message ID of the object.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            // Shares ID 0x00EE with GetOnuArpReplicationPathRequest.
            get { return 0x00EE; }
        }
    #endregion
    #region Comparison
        public bool Equals(GetOnuArpReplicationPathResponse other)
        {
            if (other is null)
                return (false);

            return (OnuPort.Equals(other.OnuPort)
                 && DestBmp.Equals(other.DestBmp));
        }
    #endregion
    #region Pack / Unpack
    
        public override void Pack(BinaryWriter writer)
        {
            OnuPort.Pack(writer);
            // BinaryWriter writes the UInt16 as two little-endian bytes after the port, so Unpack
            // must read the port first and then the two bytes.
            writer.Write(DestBmp);
        }

        public override void Unpack(BinaryReader reader)
        {
            OnuPort.Unpack(reader);
            // Unpack fills the existing OnuPort object in place rather than replacing it, then
            // reads DestBmp.
            DestBmp = reader.ReadUInt16();
        }
    #endregion
    #region Object Overrides
    #endregion
    #region Class Methods
        public int GetByteLength()
        {
            var size = 0;
            size += OnuPort.GetByteLength();
            // Two bytes for DestBmp, so a port that packs to n bytes gives a total of n + 2.
            size += sizeof(UInt16);

            return (size);
        }
        
        public GetOnuArpReplicationPathResponse Clone()
        {
            var clone = new GetOnuArpReplicationPathResponse();
            clone.OnuPort = OnuPort.Clone();
            clone.DestBmp = DestBmp;
            return (clone);
        }
        
        Object ICloneable.Clone()
        {
            return Clone();
        }
    #endregion
    #region IMessageResponse Members

        public SetOnuArpReplicationPathRequest ToSetRequest()
        {
            var request = new SetOnuArpReplicationPathRequest();
            request.OnuPort = OnuPort.Clone();
            request.DestBmp = DestBmp;
            return request;
        }

        #endregion
    }
}
