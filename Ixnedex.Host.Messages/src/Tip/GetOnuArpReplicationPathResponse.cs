using System;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// ONU ARP Replication Path
    /// 
    /// Whether or not ARPs get replicated from this port, and where they get sent to
    /// </summary>
    public class GetOnuArpReplicationPathResponse : GetOnuArpReplicationPathResponseBase, IMessageResponse, IEquatable<GetOnuArpReplicationPathResponse>, ICloneable
    {
        #region Constructors (1) 

        /// <summary>
        /// Default constructor
        /// </summary>
        public GetOnuArpReplicationPathResponse()
            : base() 
        { 
        }
        #endregion Constructors 

        #region Properties (1) 

        /// <summary>
        /// Message ID of this message part.
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // Same ID as the request, 238; the request and response types are paired by this
                // number.
                return 238;
            }
        }
        #endregion Properties 

        #region Methods (6) 

        #region Equals (1) 

        /// <summary>
        /// Typesafe Equals function.
        /// </summary>
        /// <param name="other">Other GetOnuArpReplicationPathResponse.</param>
        /// <returns>True if all fields are equal, false otherwise.</returns>
        public bool Equals(GetOnuArpReplicationPathResponse other)
        {
            if (other == null)
            {
                return false;
            }
            
            return base.Equals(other);
        }
        #endregion 

        #region Pack (1) 

        /// <summary>
        /// Writes the byte serialization of this object using a given BinaryWriter.
        /// </summary>
        /// <param name="writer">BinaryWriter to write bytes to.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        #endregion 

        #region Unpack (1) 

        /// <summary>
        /// Reads the byte serialization of this object using a given BinaryReader.
        /// </summary>
        /// <param name="reader">BinaryReader to read bytes from.</param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Thrown if message could not be unpacked.</exception>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        #endregion 

        #region GetByteLength (1) 

        /// <summary>
        /// Retrieves the size in bytes of this object's packed byte array.
        /// </summary>
        /// <returns>The size of this object's packed byte array.</returns>
        public override int GetByteLength()
        {
            int length = base.GetByteLength();

            return length;
        }
        #endregion

        #region Clone, Copyable

        /// <summary>
        /// Creates a copy of the GetOnuArpReplicationPathResponse.
        /// </summary>
        /// <returns>A new GetOnuArpReplicationPathResponse.</returns>
        public GetOnuArpReplicationPathResponse Clone()
        {
            GetOnuArpReplicationPathResponse ret = new GetOnuArpReplicationPathResponse();
            ret.OnuPort = this.OnuPort.Clone();
            // DestBmp is a value type, so plain assignment copies it; only the port needs cloning.
            ret.DestBmp = this.DestBmp;
            return ret;
        }

        /// <summary>
        /// Creates a copy of the GetOnuArpReplicationPathResponse.
        /// </summary>
        /// <returns>A new GetOnuArpReplicationPathResponse.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        #region ToSetRequest
        /// <summary>
        /// Converts a Get response to a Set request
        /// </summary>
        /// <returns>A new Set request</returns>
        public SetOnuArpReplicationPathRequest ToSetRequest()
        {
            SetOnuArpReplicationPathRequest ret = new SetOnuArpReplicationPathRequest();
            ret.OnuPort = this.OnuPort.Clone();
            // Builds a Set request that writes back exactly what was read, which allows a read,
            // edit, write round trip.
            ret.DestBmp = this.DestBmp;
            return ret;
        }
        #endregion

        #endregion Methods 
    }
}
