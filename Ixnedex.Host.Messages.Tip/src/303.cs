using OltCommunicationLib;
using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Utilities;
namespace Ixnedex.Host.Messages.Tip
{
    #region Message Structures
    /// <summary>
    /// Request for message 303. Its payload is the MAC address of the ONU whose scratchpad is read,
    /// packed as 6 bytes.
    /// </summary>
    public sealed class GetOnuNvsScratchpadRequest : PackableBase, IMessageRequest, IEquatable<GetOnuNvsScratchpadRequest>
    {
        #region Members
        private MacAddress onu;
        #endregion
    
        #region Constructors
        public GetOnuNvsScratchpadRequest()
            : base()
        {
            // Starts with a new MacAddress, so Onu is never null, even before a value is assigned.
            this.onu = new MacAddress();
        }
    
        public GetOnuNvsScratchpadRequest(MacAddress onu)
            : this()
        {
            // Assignment goes through the property, so a null argument throws
            // ArgumentNullException here.
            this.Onu = onu;
        }
        #endregion
    
        #region Properties
        /// <summary>
        /// MAC Address of the ONU to request the NVS scratchpad from.
        /// </summary>
        /// <exception cref="ArgumentNullException">If null is being set</exception>
        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                // Rejecting null keeps Pack, Equals and Clone free of null checks on Onu.
                if (value == null)
                    throw new ArgumentNullException();
                
                this.onu = value;
            }
        }
        #endregion

        #region IMessagePart implementation

        UInt16 IMessagePart.MessageID
        {
            get { return 303; }
        }

        #endregion

        #region Send methods

        /// <summary>
        /// A container for the result of sending a message
        /// </summary>
        public sealed class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Create a new <see cref="SendResult"/>
            /// </summary>
            /// <param name="result">The generic result object to build from</param>
            /// <exception cref="IDFieldMismatchException">If the request and response don't match</exception>
            internal SendResult(OltCommunicationLib.SendMessageResponse result)
                : base(result)
            {
                // The check runs only on success, because a failed send may have no filled-in
                // response to compare.
                if (IsSuccess)
                {
                    // The reply must echo the requested ONU. A reply about a different ONU throws
                    // IDFieldMismatchException from the constructor instead of being returned.
                    if (!Request.Onu.Equals(Response.Onu))
                        throw new IDFieldMismatchException(
                            string.Format("ID field mismatch! Onu value was {0}, is now {1}",
                            Request.Onu, Response.Onu));
                }
            }

            /// <summary>
            /// Get the outgoing message that was sent
            /// </summary>
            public GetOnuNvsScratchpadRequest Request
            {
                get { return (GetOnuNvsScratchpadRequest)base.Request; }
            }

            /// <summary>
            /// Get the response to the outgoing message
            /// </summary>
            public GetOnuNvsScratchpadResponse Response
            {
                get { return (GetOnuNvsScratchpadResponse)base.Response; }
            }
        }


        /// <summary>
        /// Send the request using the default timeout
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <returns></returns>
        public SendResult Send(OltCommunication olt)
        {
            // The new response is the object the OLT reply is unpacked into. Its type must match
            // the cast in SendResult.Response.
            return new SendResult(olt.Send(this, new GetOnuNvsScratchpadResponse()));
        }

        /// <summary>
        /// Send the request specifiying a specific <see cref="TimeSpan"/> for
        /// a timeout.
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeout">The timeout to wait for a response</param>
        /// <returns>
        /// A <see cref="SendResult"/> containing the results of the message
        /// </returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this, new GetOnuNvsScratchpadResponse(), timeout));
        }

        /// <summary>
        /// Send the request specifiying a specific timeout in milliseconds
        /// </summary>
        /// <param name="olt">The OLT to send the request to.</param>
        /// <param name="timeoutMs">The timeout to wait for a response</param>
        /// <returns>
        /// A <see cref="SendResult"/> containing the results of the message
        /// </returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this, new GetOnuNvsScratchpadResponse(), timeoutMs));
        }

        #endregion


        #region Equality checking methods
        
        /// <summary>
        /// Check if this <see cref="GetOnuNvsScratchpadRequest"/> is equal to another
        /// <see cref="GetOnuNvsScratchpadRequest"/>
        /// </summary>
        /// <param name="other">The <see cref="GetOnuNvsScratchpadRequest"/> To compare</param>
        /// <returns>True if the objects are equal. False if not.</returns>
        public bool Equals(GetOnuNvsScratchpadRequest other)
        {
            // A null argument returns false. Otherwise equality depends only on the ONU address.
            if (other == null)
                return false;
            
            if (!Onu.Equals(other.Onu))
                return false;
            return true;
        }
        #endregion

        #region IPackable methods

        /// <summary>
        /// 
        /// <para/>Pack the structure into the binary stream
        /// </summary>
        /// <param name="writer">An <see cref="BinaryWriter"/> attached to the 
        /// output stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The ONU address is the whole payload of this request, 6 bytes as counted in
            // GetByteLength.
            Onu.Pack(writer);
        }

        /// <summary>
        /// Unpack a structure from an input stream
        /// </summary>
        /// <param name="reader">An <see cref="BinaryReader"/> attached to the 
        /// input stream.</param>
        public override void Unpack(BinaryReader reader)
        {
            // Unpacks into the existing MacAddress instance rather than replacing it.
            Onu.Unpack(reader);
            
        }
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of the instance in bytes
        /// </summary>
        /// <returns>The length of the instance in bytes</returns>
        public int GetByteLength()
        {
            int result = 0;
            
            // A MAC address always takes 6 bytes on the wire.
            result += 6; // Onu
            return result;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones the structure to avoid reference issues.
        /// </summary>
        /// <returns>A new instance of this object with all the same data as this instance.</returns>
        public GetOnuNvsScratchpadRequest Clone()
        {
            GetOnuNvsScratchpadRequest result = new GetOnuNvsScratchpadRequest();
            
            // The address is cloned, so the copy and the original do not share one mutable
            // MacAddress.
            result.Onu = Onu.Clone();
            return result;
        }

        /// <summary>
        /// Clones the structure to avoid reference issues.
        /// </summary>
        /// <returns>A new instance of this object with all the same data as this instance.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion


        #region Conversion methods

        /// <summary>
        /// Convert this <see cref="GetOnuNvsScratchpadRequest"/> to the matching
        /// <see cref="SetOnuNvsScratchpadResponse"/>
        /// </summary>
        /// <returns>A new <see cref="SetOnuNvsScratchpadResponse"/> built from this type</returns>
        public SetOnuNvsScratchpadResponse ToSetResponse()
        {
            // Only the ONU address carries over. The set response has no scratchpad data field to
            // fill.
            SetOnuNvsScratchpadResponse result = new SetOnuNvsScratchpadResponse();
            result.Onu = Onu.Clone();
            return result;
        }
        #endregion
    }
    
    /// <summary>
    /// Reply to message 303. It is laid out as a 6-byte ONU address followed by the scratchpad
    /// bytes, with no length prefix.
    /// </summary>
    public sealed class GetOnuNvsScratchpadResponse : PackableBase, IMessageResponse, IEquatable<GetOnuNvsScratchpadResponse>
    {
        #region Members
        private MacAddress onu;
        private BoundedList<byte> data;
        #endregion
    
        #region Constructors
        public GetOnuNvsScratchpadResponse()
            : base()
        {
            this.onu = new MacAddress();
            // The list bounds set here act as the reference for every later assignment to Data.
            this.data = new BoundedList<byte>();
        }
    
        #endregion
    
        #region Properties
        /// <summary>
        /// MAC Address of the ONU whose scratchpad data is being returned
        /// </summary>
        /// <exception cref="ArgumentNullException">If null is being set</exception>
        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                
                this.onu = value;
            }
        }
    
        /// <summary>
        /// Scratchpad data currently stored for the given ONU
        /// </summary>
        /// <exception cref="ArgumentNullException">If null is being set</exception>
        public BoundedList<byte> Data
        {
            get { return this.data; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement list must have the same minimum and maximum entry counts as the
                // current one, so the bounds this message defines cannot be swapped out. A
                // mismatch throws ArgumentException.
                if (value.MinimumEntries != this.data.MinimumEntries ||
                    value.MaximumEntries != this.data.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                
                this.data = value;
            }
        }
        #endregion
        
        #region IMessagePart implementation
        UInt16 IMessagePart.MessageID
        {
            get { return 303; }
        }
        #endregion
        #region Equality checking methods
        
        /// <summary>
        /// Check if this <see cref="GetOnuNvsScratchpadResponse"/> is equal to another
        /// <see cref="GetOnuNvsScratchpadResponse"/>
        /// </summary>
        /// <param name="other">The <see cref="GetOnuNvsScratchpadResponse"/> To compare</param>
        /// <returns>True if the objects are equal. False if not.</returns>
        public bool Equals(GetOnuNvsScratchpadResponse other)
        {
            if (other == null)
                return false;
            
            if (!Onu.Equals(other.Onu))
                return false;
            // Data is compared by its entries rather than by reference, so two separately unpacked
            // responses with the same bytes are equal.
            if (!Data.EntriesEqual(other.Data))
                return false;
            return true;
        }
        #endregion

        #region IPackable methods

        /// <summary>
        /// 
        /// <para/>Pack the structure into the binary stream
        /// </summary>
        /// <param name="writer">An <see cref="BinaryWriter"/> attached to the 
        /// output stream.</param>
        public override void Pack(BinaryWriter writer)
        {
            Onu.Pack(writer);
            // The bytes are written raw, one per entry, with no count. The reader can only recover
            // the length from where the stream ends.
            for (int i = 0; i < Data.Count; i++)
            {
                writer.Write(Data[i]);
            }
            
        }

        /// <summary>
        /// Unpack a structure from an input stream
        /// </summary>
        /// <param name="reader">An <see cref="BinaryReader"/> attached to the 
        /// input stream.</param>
        public override void Unpack(BinaryReader reader)
        {
            Onu.Unpack(reader);
            // The list is cleared before reading, so unpacking into a reused instance does not
            // append to old data.
            Data.Clear();
            // Everything after the address up to the end of the stream is taken as scratchpad
            // data. This only works if the stream holds exactly one message, with Data as the last
            // field. For example, a 16-byte stream gives 10 data bytes.
            while (reader.BaseStream.Position < reader.BaseStream.Length)
            {
                byte tempData = reader.ReadByte();
                Data.Add(tempData);
            }
            
        }
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Gets the length of the instance in bytes
        /// </summary>
        /// <returns>The length of the instance in bytes</returns>
        public int GetByteLength()
        {
            // Example: with 10 scratchpad bytes, the length is 6 + 10 = 16.
            int result = 0;
            
            result += 6; // Onu
            result += Data.Count; // Data
            return result;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones the structure to avoid reference issues.
        /// </summary>
        /// <returns>A new instance of this object with all the same data as this instance.</returns>
        public GetOnuNvsScratchpadResponse Clone()
        {
            GetOnuNvsScratchpadResponse result = new GetOnuNvsScratchpadResponse();
            
            result.Onu = Onu.Clone();
            // Cloning the list keeps its entries separate from the source. The Data setter then
            // requires the clone to have the same bounds as this new instance's list.
            result.Data = Data.Clone();
            return result;
        }

        /// <summary>
        /// Clones the structure to avoid reference issues.
        /// </summary>
        /// <returns>A new instance of this object with all the same data as this instance.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion


        #region Conversion methods

        /// <summary>
        /// Convert this <see cref="GetOnuNvsScratchpadResponse"/> to the matching
        /// <see cref="SetOnuNvsScratchpadRequest"/>
        /// </summary>
        /// <returns>A new <see cref="SetOnuNvsScratchpadRequest"/> built from this type</returns>
        public SetOnuNvsScratchpadRequest ToSetRequest()
        {
            SetOnuNvsScratchpadRequest result = new SetOnuNvsScratchpadRequest();
            // Both fields are cloned, so editing the resulting set request cannot change this
            // response.
            result.Onu = Onu.Clone();
            result.Data = Data.Clone();
            return result;
        }
        #endregion
    }
    #endregion
}
