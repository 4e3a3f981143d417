using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Class representing the request part of the SetOltBridgingConfiguration message.
    /// </summary>
    public sealed class SetOltBridgingConfigurationRequest : PackableBase,
                                                    IMessageRequest,
                                                    IEquatable<SetOltBridgingConfigurationRequest>
    {
        /// <summary>
        /// The field order below mirrors the wire order used in Pack and Unpack.
        /// </summary>
        private UInt32 ageTimeMs;
        private Boolean downFramesResetAgeTime;
        private Byte numSharedVlans;
        private Boolean allowSimpleBridge;
        private Boolean macOverwrite;
        private Boolean discardUnlearned;
        private Structures.OltBridgingConfigParams flags;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public SetOltBridgingConfigurationRequest()
            : base()
        {
            // All fields start at zero, false or None. A freshly built request therefore sends an
            // all-zero body unless the caller sets values.
            this.ageTimeMs = 0;
            this.downFramesResetAgeTime = false;
            this.numSharedVlans = 0;
            this.allowSimpleBridge = false;
            this.macOverwrite = false;
            this.discardUnlearned = false;
            this.flags = Structures.OltBridgingConfigParams.None;
        }

        /// <summary>
        /// How long before addresses age in ms.
        /// </summary>
        public UInt32 AgeTimeMs 
        { 
            get
            {
                return this.ageTimeMs;
            }
            set
            {
                ageTimeMs = value;
            }
        }
        

        /// <summary>
        /// Downstream frames reset the ageing timer.
        /// </summary>
        public Boolean DownFramesResetAgeTime 
        { 
            get
            {
                return this.downFramesResetAgeTime;
            }
            set
            {
                downFramesResetAgeTime = value;
            }
        }
        

        /// <summary>
        /// Number of shared/shared VLANs.
        /// </summary>
        public Byte NumSharedVlans 
        { 
            get
            {
                return this.numSharedVlans;
            }
            set
            {
                numSharedVlans = value;
            }
        }
        

        /// <summary>
        /// Allow simple bridging.
        /// </summary>
        public Boolean AllowSimpleBridge 
        { 
            get
            {
                return this.allowSimpleBridge;
            }
            set
            {
                allowSimpleBridge = value;
            }
        }
        

        /// <summary>
        /// Mac learning overwrite.
        /// </summary>
        public Boolean MacOverwrite 
        { 
            get
            {
                return this.macOverwrite;
            }
            set
            {
                macOverwrite = value;
            }
        }
        

        /// <summary>
        /// Discard unlearned MAC .
        /// </summary>
        public Boolean DiscardUnlearned 
        { 
            get
            {
                return this.discardUnlearned;
            }
            set
            {
                discardUnlearned = value;
            }
        }
        

        /// <summary>
        /// Configuration parameters.
        /// </summary>
        public Structures.OltBridgingConfigParams Flags 
        { 
            get
            {
                return this.flags;
            }
            set
            {
                flags = value;
            }
        }
        

        /// <summary>
        /// Given through an explicit interface so it does not clash with any public member. It must
        /// equal the descriptor's converter target ID, 80.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 80; }
        }

        /// <summary>
        /// Sends this request to the specified OLT and waits for a response using the default timeout from the OLT.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <exception cref="ArgumentNullException"/>
        public SendResult Send(OltCommunication olt)
        {
            // Each send builds a fresh, empty Set response for the OLT layer to fill.
            return new SendResult(olt.Send(this, new SetOltBridgingConfigurationResponse()));
        }

        /// <summary>
        /// Sends this request to the specified OLT and waits for a response up to the specified time.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <param name="timeout">The time to wait for a response.</param>
        /// <exception cref="ArgumentNullException"/>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            // The wait is bounded by the given TimeSpan instead of the OLT's default timeout.
            return new SendResult(olt.Send(this, new SetOltBridgingConfigurationResponse(), timeout));
        }

        /// <summary>
        /// Sends this request to the specified OLT and waits for a response up to the specified time.
        /// </summary>
        /// <param name="olt">The OLT to send to.</param>
        /// <param name="timeoutMs">The time in ms to wait for a response.</param>
        /// <exception cref="ArgumentNullException"/>
        public SendResult Send(OltCommunication olt, Int32 timeoutMs)
        {
            // Same as the TimeSpan overload, but the wait is given in milliseconds.
            return new SendResult(olt.Send(this, new SetOltBridgingConfigurationResponse(), timeoutMs));
        }
        
        /// <summary>
        /// The result of sending the request.
        /// </summary>
        public sealed class SendResult : SendMessageResponse
        {
            /// <summary>
            /// Wraps the framework result so callers get the typed request and response without
            /// casting.
            /// </summary>
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
                if (this.IsSuccess)
                {
                    // nothing needs to be done here if there is no response.
                }
            }

            /// <summary>
            /// The request message that was sent.
            /// </summary>
            public new SetOltBridgingConfigurationRequest Request
            {
                // The cast holds because Send only ever passes this request type to the OLT.
                get { return (SetOltBridgingConfigurationRequest)base.Request; }
            }

            /// <summary>
            /// The response to that message, or null if an error occurred.
            /// </summary>
            public new SetOltBridgingConfigurationResponse Response
            {
                // Null when the send failed, as the summary says. Check IsSuccess before using it.
                get { return (SetOltBridgingConfigurationResponse)base.Response; }
            }
        }

        #region IEquatable<SetOltBridgingConfigurationRequest> Members
        
        /// <summary>
        /// Checks if this message is the same as another.
        /// </summary>
        /// <param name="other">Another message to check against.</param>
        /// <returns>True if the messages are the same, false if different</returns>
        public Boolean Equals(SetOltBridgingConfigurationRequest other)
        {
            // Casting to Object forces a reference null check. That keeps it correct even if an
            // equality operator is added later.
            if ((Object)other == null)
                return false;
            if (!this.AgeTimeMs.Equals(other.AgeTimeMs))
                return false;
            if (!this.DownFramesResetAgeTime.Equals(other.DownFramesResetAgeTime))
                return false;
            if (!this.NumSharedVlans.Equals(other.NumSharedVlans))
                return false;
            if (!this.AllowSimpleBridge.Equals(other.AllowSimpleBridge))
                return false;
            if (!this.MacOverwrite.Equals(other.MacOverwrite))
                return false;
            if (!this.DiscardUnlearned.Equals(other.DiscardUnlearned))
                return false;
            // Flags must match exactly, so a request whose settings are identical apart from one
            // enum bit is not equal.
            if (!this.Flags.Equals(other.Flags))
                return false;
            

            return true;
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Pack the parts of the tip message into a byte array.
        /// </summary>
        /// <param name="writer">The binary writer to pack to</param>
        public override void Pack(BinaryWriter writer)
        {
            // The order and widths fix the wire layout: a 4-byte UInt32, six 1-byte values, then
            // Flags. BinaryWriter writes the UInt32 little-endian.
            writer.Write(AgeTimeMs); 
            writer.Write(DownFramesResetAgeTime); 
            writer.Write(NumSharedVlans); 
            writer.Write(AllowSimpleBridge); 
            writer.Write(MacOverwrite); 
            writer.Write(DiscardUnlearned); 
            // Flags travels as one byte, so it is cast to Byte explicitly.
            writer.Write((Byte)Flags); 
        }
         

        /// <summary>
        /// Unpackss the parts of the specification from a specified binary reader.
        /// </summary>
        /// <param name="reader">The binary reader to unpack from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads must follow exactly the order used in Pack. Swapping any two lines shifts
            // every later field.
            AgeTimeMs = reader.ReadUInt32(); 
            DownFramesResetAgeTime = reader.ReadBoolean(); 
            NumSharedVlans = reader.ReadByte(); 
            AllowSimpleBridge = reader.ReadBoolean(); 
            MacOverwrite = reader.ReadBoolean(); 
            DiscardUnlearned = reader.ReadBoolean(); 
            // The byte is cast back without validation. Unknown bit patterns survive as unnamed
            // enum values.
            Flags = (Structures.OltBridgingConfigParams)reader.ReadByte(); 
        }

        #endregion

        #region IHasBytelength Members

        /// <summary>
        /// Gets the length of the body of this message in bytes.
        /// </summary>
        /// <returns>The length in bytes</returns>
        public Int32 GetByteLength()
        {
            // Must agree with Pack. The result is 4 + 1 + 1 + 1 + 1 + 1 + 1 = 10 bytes, since
            // sizeof(Boolean) is 1.
            Int32 bytelength = 0;

            // Add the length in bytes of the 'AgeTimeMs' field in bytes
            bytelength += sizeof(UInt32);
            
            // Add the length in bytes of the 'DownFramesResetAgeTime' field in bytes
            bytelength += sizeof(Boolean);
            
            // Add the length in bytes of the 'NumSharedVlans' field in bytes
            bytelength += sizeof(Byte);
            
            // Add the length in bytes of the 'AllowSimpleBridge' field in bytes
            bytelength += sizeof(Boolean);
            
            // Add the length in bytes of the 'MacOverwrite' field in bytes
            bytelength += sizeof(Boolean);
            
            // Add the length in bytes of the 'DiscardUnlearned' field in bytes
            bytelength += sizeof(Boolean);
            
            // Add the length in bytes of the 'Flags' field in bytes
            bytelength += sizeof(Byte);
            

            return bytelength;
        }

        #endregion

        /// <summary>
        /// Clones the message to a new message.
        /// </summary>
        /// <returns>The clone</returns>
        public SetOltBridgingConfigurationRequest Clone()
        {
            // All fields are value types, so plain assignment gives a fully independent copy.
            SetOltBridgingConfigurationRequest clone = new SetOltBridgingConfigurationRequest();

            clone.AgeTimeMs = this.AgeTimeMs;
            clone.DownFramesResetAgeTime = this.DownFramesResetAgeTime;
            clone.NumSharedVlans = this.NumSharedVlans;
            clone.AllowSimpleBridge = this.AllowSimpleBridge;
            clone.MacOverwrite = this.MacOverwrite;
            clone.DiscardUnlearned = this.DiscardUnlearned;
            clone.Flags = this.Flags;
            return clone;
        }
        
        #region ICloneable Members

        /// <summary>
        /// The ICloneable form returns Object. Callers wanting the typed clone use the public
        /// Clone.
        /// </summary>
        Object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Converts this request to the associated Response message.
        /// This is useful if the OLT wishes to echo the request
        /// message to the host.
        /// </summary>
        public GetOltBridgingConfigurationResponse ToGetResponse()
        {
            // A field-by-field copy into the read form. A new field must be added here as well as
            // in the Get response's ToSetRequest.
            GetOltBridgingConfigurationResponse resp = new GetOltBridgingConfigurationResponse();
            resp.AgeTimeMs = this.AgeTimeMs;
            resp.DownFramesResetAgeTime = this.DownFramesResetAgeTime;
            resp.NumSharedVlans = this.NumSharedVlans;
            resp.AllowSimpleBridge = this.AllowSimpleBridge;
            resp.MacOverwrite = this.MacOverwrite;
            resp.DiscardUnlearned = this.DiscardUnlearned;
            resp.Flags = this.Flags;
            return resp;
        }
    }
}
