/*
 * Holds the Set PHY Addressable ONU MDIO response, which carries only the three ID fields of the
 * request it answers: ONU MAC address, PHY address and register number. It serialises them in the
 * same order and widths as the first three fields of the Set request. It compares by value, and
 * ToGetRequest turns it into a Get request for the same register.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
    #region Message
    /// <summary>
    /// Unlike the Set request, this class has no Mask or Val, so field descriptors for those two
    /// fields reject it.
    /// </summary>
    public sealed class SetPhyAddressableOnuMdioResponse : PackableBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetPhyAddressableOnuMdioResponse>
    {
        #region Private Fields

        /// <summary>
        /// The constructor and the non-null setter keep this field set, so Equals, Pack and Clone
        /// can dereference it safely.
        /// </summary>
        private MacAddress onu;
        private byte phyAddr;
        private ushort reg;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SetPhyAddressableOnuMdioResponse()
        {
                onu = new MacAddress();
                phyAddr = 0;
                reg = 0;


        }

        #endregion
        
        #region Public Properties
        
        public MacAddress Onu
        {
            get
            {
                return onu;
            }

            set
            {
                // Null is refused because Pack, Equals and Clone all call methods on Onu.
                if (value == null)
                {
                    throw new ArgumentNullException();;
                }
                
                onu = value;
            }

        }
        
        public byte PhyAddr
        {
            get
            {
                return phyAddr;
            }

            set
            {
                phyAddr = value;;
            }

        }
        
        public ushort Reg
        {
            get
            {
                return reg;
            }

            set
            {
                reg = value;;
            }

        }
        #endregion

        #region IMessagePart Implementation

        /// <summary>
        /// Message ID of this message - defines it's message type
        /// Buffered from Descriptor definition
        /// </summary>
        ushort IMessagePart.MessageID
        {
            get
            {
                // This matches the Set request's message ID, 0x0090, so both halves of the
                // exchange carry the same ID.
                return 0x0090;
            }
        }

        #endregion

        #region Overrides
         /// <summary>
         /// Compares Onu, then PhyAddr, then Reg, stopping at the first difference. A null argument
         /// returns false.
         /// </summary>
         public bool Equals(SetPhyAddressableOnuMdioResponse other)
        {
            
            // Simple Reference Check
            if ((object)other == null)
            {
                return false;
            }

            // Deep Check
            if ( this.Onu.Equals(other.Onu)) {
            
            if ( this.PhyAddr.Equals(other.PhyAddr)) {
            
            if ( this.Reg.Equals(other.Reg)) {
                return true;
            }
            }
            }

            return false;
 


        }
        #endregion

        #region IPackable Implementation

        /// <summary>
        /// See interfacing class or interface for comments
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            
            // The order and widths match the first three fields of the Set request. Unpack reads
            // them back in the same sequence.
            this.Onu.Pack(writer);
            
            writer.Write(this.PhyAddr);
            
            writer.Write(this.Reg);
   

        }

        /// <summary>
        /// See interfacing class or interface for comments
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            
            this.Onu.Unpack(reader);
            
            this.PhyAddr = reader.ReadByte();
            
            this.Reg = reader.ReadUInt16();

   
        }
        #endregion

        #region IHasByteLength Implementation

        /// <summary>
        /// Buffered from Descriptor Definition in Messages.cs
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            // The count adds 6 bytes for Onu, 1 for PhyAddr and 2 for Reg, which gives 9. It has
            // to stay in step with Pack and Unpack.
            int n = 0;
            n += 6;
            n += 1;
            n += 2;

            return n;
        }
        #endregion

        #region ICloneable Implementation
        
        /// <summary>
        /// Deep copy of this object
        /// </summary>
        /// <returns></returns>
        public SetPhyAddressableOnuMdioResponse Clone()
        {
            SetPhyAddressableOnuMdioResponse retObj = new SetPhyAddressableOnuMdioResponse();
            
            
            // Onu is cloned instead of shared, and PhyAddr and Reg are copied as values.
            retObj.Onu = this.Onu.Clone();
            
            retObj.PhyAddr = this.PhyAddr;
            
            retObj.Reg = this.Reg;


            return retObj;


        }


        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion


        #region Paired Message Logic Flow Methods
        /// <summary>
        /// Creates a typed GetPhyAddressableOnuMdioRequest shell using the ID fields. Other fields left as default
        /// </summary>
        public GetPhyAddressableOnuMdioRequest ToGetRequest()
        {
           // Only the ID fields are copied, which is all a Get request carries. The result asks to
           // read back the register this response refers to.
           GetPhyAddressableOnuMdioRequest retObj = new GetPhyAddressableOnuMdioRequest();
            
            retObj.Onu = this.Onu.Clone();
            
            retObj.PhyAddr = this.PhyAddr;
            
            retObj.Reg = this.Reg;

            return retObj;
        }

        #endregion
    }
   #endregion









}
