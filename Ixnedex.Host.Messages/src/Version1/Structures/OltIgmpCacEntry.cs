using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Single OLT IGMP VLAN channel bandwidths entry
    /// </summary>
    public class OltIgmpCacEntry : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltIgmpCacEntry>
    {
        #region Private Data Members
    
        private IpAddress ip;
        private UInt32 bw;
    
        #endregion
    
        #region Constructors
    
        /// <summary>
        /// Initializes a new instance of the <see cref="OltIgmpCacEntry"/> class.
        /// </summary>
        public OltIgmpCacEntry()
        {
            // Ip starts as a new address rather than null because the setter refuses null and Pack
            // calls straight into it.
            ip = new IpAddress();
            bw = 0;
        }
    
        /// <summary>
        /// Initializes a new instance of the <see cref="OltIgmpCacEntry"/> class.
        /// </summary>
        /// <param name="ip">The ip.</param>
        /// <param name="bw">The bw.</param>
        public OltIgmpCacEntry(
            IpAddress ip,
            UInt32 bw

            )
            : this()
        {
            // Set through the properties after this() so change notifications fire for supplied
            // values.
            Ip = ip;
            Bw = bw;
        }
    
        #endregion
    
        #region Simple Properties
    
        /// <summary>
        /// Multicast group IP address
        /// </summary>
        public IpAddress Ip 
        {
            get 
            { 
                return ip; 
            }

            set 
            {
                if (value == Ip)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }
            
                ip = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("Ip"));
            }
        }
        /// <summary>
        /// Maximum bandwidth allowed (in kbps)
        /// </summary>
        public UInt32 Bw 
        {
            get 
            { 
                return bw; 
            }

            set 
            {
                if (value == Bw)
                {
                    return;
                }

                bw = value;
            
                OnPropertyChanged(new PropertyChangedEventArgs("Bw"));
            }
        }
    
        #endregion

            #region Equality Function
    
        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="other">Other.</param>
        /// <returns>
        /// 	<c>true</c> if the other parameter is equal to this instance otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(OltIgmpCacEntry other)
        {
            if (other == null)
            {
                return false;
            }
            return Ip.Equals(other.Ip)
       
                   && Bw.Equals(other.Bw);
        }
    
        #endregion
    
        #region Packing Functions
    
        /// <summary>
        /// Packs the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer)
        {
            // Wire layout is the 4-byte address then 4-byte little-endian bandwidth, 8 bytes in
            // all.
            Ip.Pack(writer
            );
    
            writer.Write(Bw
            );
        }
    
        #endregion
    
        #region ICloneable Functions
    
        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public OltIgmpCacEntry Clone()
        {
            OltIgmpCacEntry rtn = new OltIgmpCacEntry();
            // The address is cloned so the copy does not share it with this instance.
            rtn.Ip = this.Ip.Clone();;
            rtn.Bw = this.Bw;
            return rtn;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
    
        #endregion
    
        #region GetByteLength Function
    
        /// <summary>
        /// Gets the length of the byte.
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            // Counts 4 bytes for the address, so this size is correct only while IpAddress packs
            // to 4 bytes.
            int length = 0;
    
            length += 4;
    
            length += 4;
    
            return length;
        }
    
        #endregion
    
        #region UnPacking Function
    
        /// <summary>
        /// Unpacks the specified reader.
        /// </summary>
        /// <param name="reader">The reader.</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any failure inside the address is reported just as "Ip"; the nested failure path
                // is not kept, unlike in the structures that wrap MessageUnpackException.
                Ip.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Ip");
            }
    
            try
            {
                Bw = reader.ReadUInt32();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("Bw");
            }
        }
        #endregion
    
    }
    /// <summary>
    /// OltIgmpCacEntry structure descriptor.
    /// </summary>
    class OltIgmpCacEntryDescriptor : StructureDescriptor<OltIgmpCacEntry>
    {
        public OltIgmpCacEntryDescriptor() : base (
            "OltIgmpCacEntry", 
            "OLT IGMP Cac Entry", 
            "Single OLT IGMP VLAN channel bandwidths entry", 
            Categories.Igmp
            )
        {
        }


        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            // Listed in wire order: Ip, then Bw.
            return new IFieldDescriptor[]
                {
                    new OltIgmpCacEntry_IpFieldDescriptor(),
                    new OltIgmpCacEntry_BwFieldDescriptor(),
                };
        }
    }
}
