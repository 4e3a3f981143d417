/*
 * Holds the Set PHY Addressable ONU MDIO request: an ONU MAC address, a PHY address byte, a
 * register number, and a mask and value to write. Pack and Unpack serialise the five fields in a
 * fixed order, and GetByteLength reports the total size of that layout. Send pairs the request
 * with a fresh SetPhyAddressableOnuMdioResponse through an OltCommunication object. On a
 * successful exchange, the SendResult wrapper checks that the response echoes the three ID fields.
 * ToGetResponse re-expresses the request as a Get response carrying the same data.
 */
using System;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip
{
    #region Message
    public sealed class SetPhyAddressableOnuMdioRequest : PackableBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetPhyAddressableOnuMdioRequest>
    {
        #region Private Fields

        /// <summary>
        /// The constructor sets this field to a new MacAddress and the Onu setter rejects null, so
        /// Pack, Equals and Clone can dereference it without a null check.
        /// </summary>
        private MacAddress onu;
        private byte phyAddr;
        private ushort reg;
        private ushort mask;
        private ushort val;

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SetPhyAddressableOnuMdioRequest()
        {
                // A new request therefore addresses PHY 0, register 0, with mask 0 and value 0.
                onu = new MacAddress();
                phyAddr = 0;
                reg = 0;
                mask = 0;
                val = 0;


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
                // Null is rejected here because every other member of the class calls methods on
                // Onu.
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
        
        /// <summary>
        /// The Mask setter applies no range check, so any 16-bit pattern is stored as given.
        /// </summary>
        public ushort Mask
        {
            get
            {
                return mask;
            }

            set
            {
                mask = value;;
            }

        }
        
        public ushort Val
        {
            get
            {
                return val;
            }

            set
            {
                val = value;;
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
                // The Set response returns this same ID, 0x0090, so both parts of the exchange are
                // identified by one message ID.
                return 0x0090;
            }
        }

        #endregion

        #region Sending

        /// <summary>
        /// Sends this status and control message using the default timeout
        /// <param name="olt">reference to olt communications object used for request/response</param>
        /// </summary>
        public SendResult Send(OltCommunication olt)
        {
            // A fresh response object is passed in for each send, so the result never shares a
            // response instance with an earlier call.
            SetPhyAddressableOnuMdioResponse response = new SetPhyAddressableOnuMdioResponse();
            return new SendResult(olt.Send(this, response));

        }

        /// <summary>
        /// Sends this status and control message using the supplied timeout
        /// <param name="olt">reference to olt communications object used for request/response</param>
        /// <param name="timeout">timeout</param>
        /// </summary>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SetPhyAddressableOnuMdioResponse response = new SetPhyAddressableOnuMdioResponse();
            // Does the same as the default-timeout overload, but passes the caller's TimeSpan
            // through to OltCommunication.Send.
            return new SendResult( olt.Send(this, response, timeout));

        }

        /// <summary>
        /// Sends this status and control message using the supplied timeout
        /// <param name="olt">reference to olt communications object used for request/response</param>
        /// <param name="timeoutMs">timeout in milliseconds</param>
        /// </summary>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SetPhyAddressableOnuMdioResponse response = new SetPhyAddressableOnuMdioResponse();
            // Does the same as the default-timeout overload, but the timeout is given as an int
            // number of milliseconds.
            return new SendResult( olt.Send(this, response, timeoutMs));
        }


        /// <summary>
        /// Class to hold the results and proper typing for this message pair
        /// </summary>
         public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps the raw send result. When the exchange succeeds, the constructor also
            /// validates that the response answers this request, so constructing the wrapper can
            /// throw.
            /// </summary>
            internal SendResult(SendMessageResponse result) : base (result)
            {
                // The ID checks run only on success, so a failed or timed-out exchange is wrapped
                // without comparing fields.
                if(IsSuccess)
                {
                     // The three ID fields are compared one at a time. The first mismatch throws
                     // IDFieldMismatchException, and its message shows the value sent and the
                     // value received. Mask and Val are not compared, because the Set response
                     // does not carry them.
                     if (!this.Request.Onu.Equals(this.Response.Onu) )
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}",
                            this.Request.Onu, this.Response.Onu));

                    }

                     if (!this.Request.PhyAddr.Equals(this.Response.PhyAddr) )
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! PhyAddr value was {0}, is now {1}",
                            this.Request.PhyAddr, this.Response.PhyAddr));

                    }

                     if (!this.Request.Reg.Equals(this.Response.Reg) )
                    {
                        throw new IDFieldMismatchException(string.Format("ID field mismatch! Reg value was {0}, is now {1}",
                            this.Request.Reg, this.Response.Reg));

                    }


                }
            }

            /// <summary>
            /// Parent Overload
            /// </summary>
            public new SetPhyAddressableOnuMdioRequest Request
            {
                get
                {
                    // Casting through object compiles whatever the base property's declared type
                    // is. If the stored request is of another type, the cast throws
                    // InvalidCastException at run time.
                    return  (SetPhyAddressableOnuMdioRequest)(object)base.Request;
                }


            }

            /// <summary>
            /// Parent Overload
            /// </summary>
            public new SetPhyAddressableOnuMdioResponse Response
            {
                get
                {
                    return  (SetPhyAddressableOnuMdioResponse)(object)base.Response;
                }


            }


        }

        #endregion

        #region Overrides
         /// <summary>
         /// Value equality over all five fields, compared in declaration order. Evaluation stops at
         /// the first field that differs, and a null argument returns false.
         /// </summary>
         public bool Equals(SetPhyAddressableOnuMdioRequest other)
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
            
            if ( this.Mask.Equals(other.Mask)) {
            
            if ( this.Val.Equals(other.Val)) {
                // True is reached only when Onu, PhyAddr, Reg, Mask and Val all match.
                return true;
            }
            }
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
            
            // The wire order is Onu, PhyAddr, Reg, Mask, Val. Unpack reads in exactly this order,
            // so reordering either method breaks round-tripping.
            this.Onu.Pack(writer);
            
            writer.Write(this.PhyAddr);
            
            // BinaryWriter writes a ushort as two bytes, little-endian. The same applies to Mask
            // and Val.
            writer.Write(this.Reg);
            
            writer.Write(this.Mask);
            
            writer.Write(this.Val);
   

        }

        /// <summary>
        /// See interfacing class or interface for comments
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            
            // Unpacking into the existing Onu instance fills it in place. The fields are then read
            // in the same order Pack wrote them.
            this.Onu.Unpack(reader);
            
            this.PhyAddr = reader.ReadByte();
            
            this.Reg = reader.ReadUInt16();
            
            this.Mask = reader.ReadUInt16();
            
            this.Val = reader.ReadUInt16();

   
        }
        #endregion

        #region IHasByteLength Implementation

        /// <summary>
        /// Buffered from Descriptor Definition in Messages.cs
        /// </summary>
        /// <returns></returns>
        public int GetByteLength()
        {
            // The count adds 6 bytes for Onu, 1 for PhyAddr and 2 each for Reg, Mask and Val,
            // which gives 13. It has to be updated whenever Pack changes.
            int n = 0;
            n += 6;
            n += 1;
            n += 2;
            n += 2;
            n += 2;

            return n;
        }
        #endregion

        #region ICloneable Implementation
        
        /// <summary>
        /// Deep copy of this object
        /// </summary>
        /// <returns></returns>
        public SetPhyAddressableOnuMdioRequest Clone()
        {
            SetPhyAddressableOnuMdioRequest retObj = new SetPhyAddressableOnuMdioRequest();
            
            
            // Calls MacAddress.Clone instead of assigning the reference, so the copy does not hold
            // this request's Onu object. The value-type fields are simply assigned.
            retObj.Onu = this.Onu.Clone();
            
            retObj.PhyAddr = this.PhyAddr;
            
            retObj.Reg = this.Reg;
            
            retObj.Mask = this.Mask;
            
            retObj.Val = this.Val;


            return retObj;


        }


        /// <summary>
        /// The explicit ICloneable implementation forwards to the typed Clone, so both entry points
        /// produce the same result.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion


        #region Paired Message Logic Flow Methods
        /// <summary>
        /// Creates a typed GetPhyAddressableOnuMdioResponse carrying the ID fields, mask and value of this request
        /// </summary>
        public GetPhyAddressableOnuMdioResponse ToGetResponse()
        {
           // The Get response holds the same five fields, so the conversion is a field-by-field
           // copy, with Onu cloned in the same way as in Clone.
           GetPhyAddressableOnuMdioResponse retObj = new GetPhyAddressableOnuMdioResponse();
            
            retObj.Onu = this.Onu.Clone();
            
            retObj.PhyAddr = this.PhyAddr;
            
            retObj.Reg = this.Reg;
            
            retObj.Mask = this.Mask;
            
            retObj.Val = this.Val;

            return retObj;
        }

        #endregion
    }
   #endregion









}
