using System;
using System.Xml.Serialization;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Generated Class
    /// </summary>
    public class GetIpv4DhcpOption82DataForDestinationRequestBase : PackableNotifyBase , IEquatable<GetIpv4DhcpOption82DataForDestinationRequestBase>
    {
        /// <summary>
        /// DestID is the only field in this class, so it alone identifies a destination for both
        /// the Get request and the Set response.
        /// </summary>
        UInt16 destID;
        
        /// <summary>
        /// Initializes all properties to their default values.
        /// </summary>
        public GetIpv4DhcpOption82DataForDestinationRequestBase()
        {
            this.destID = 0;
        }
        
        /// <summary>Creates a new instance with the given property values.</summary>
        /// <param name="destID">The <see cref="DestID"/> to use.</param>
        public GetIpv4DhcpOption82DataForDestinationRequestBase(UInt16 destID) : this()
        {
            this.DestID = destID;
        }
        
        public UInt16 DestID
        {
            get
            {
                return destID;
            }
            set
            {
                // Setting an unchanged value returns early, so PropertyChanged is raised only on a
                // real change.
                if (value == this.DestID)
                    return;
                destID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DestID"));
            }
        }
        
        /// <summary>Indicates whether the current object is equal to another object of the same type.</summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>True if the current object is equal to the other parameter; otherwise, false.</returns>
        public bool Equals(GetIpv4DhcpOption82DataForDestinationRequestBase other)
        {
            if (other == null)
                return false;
            // Equality depends on DestID alone.
            if (this.DestID.Equals(other.DestID))
                return true; // All template references are byval and are equal
            return false;
        }
        
        /// <summary>
        /// BinaryWriter writes the UInt16 little-endian, so DestID 0x0102 goes out as bytes 02 01.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // when packing Integer types, use BinaryWriter.Write overloads.
            writer.Write(this.DestID);
        }
        
        
        public override void Unpack(System.IO.BinaryReader reader)
        {
            // when unpacking Integer types, use BinaryReader.ReadXXX methods.
            try
            {
                // A short stream makes ReadUInt16 throw; that is reported as a
                // MessageUnpackException naming DestID so the caller can tell which field failed.
                this.DestID = reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("DestID");
            }
        }
        
        
        public virtual int GetByteLength()
        {
            int byteCount = 0;
            // Two bytes, matching the single UInt16 written by Pack.
            byteCount += 2; // DestID
            return byteCount;
        }
    }
}
