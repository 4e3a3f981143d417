using OltCommunicationLib;
using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.MessageOutcomes;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
    /// <summary>
    /// Query OLT's maximum and minimum transmit rates and OAM Discovery Timeout
    /// </summary>
    public class GetOamRateResponse : GetOamRateResponseBase, IMessageResponse, ICloneable, IEquatable<GetOamRateResponse> {
        
        /// <summary>
        /// Constructs a new instance of the GetOamRateResponse class.
        /// </summary>
        public GetOamRateResponse() {
        }
        
        ushort IMessagePart.MessageID {
            get {
                // Must match GetOamRateRequest's id of 0 for the request and response to pair.
                return 0;
            }
        }
        
        public bool Equals(GetOamRateResponse other) {
            if (ReferenceEquals(other, null)) {
                return false;
            }
            return base.Equals(other);
        }
        
        /// <summary>
        /// Pack all the fields of the message into the specified BinaryWriter.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) {
            // Pack base class fields
            base.Pack(writer);
        }

        /// <summary>
        ///Unpacks all the members of the message from the specified BinaryReader
        ///if there are not enough bytes to unpack the message, or if any of the
        ///fields have invalid values, a ArgumentException will be thrown.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader) {
            // Unpack base class fields
            base.Unpack(reader);
        }
        
        public override int GetByteLength() {
            int len = base.GetByteLength();
            return len;
        }
        
        /// <summary>
        /// Makes a copy of the current object.
        /// </summary>
        public GetOamRateResponse Clone() {
            GetOamRateResponse copy = new GetOamRateResponse();
            // Copies MinRate, MaxRate and OamTimeout, the three values this response holds.
            copy.MinRate = this.MinRate;
            copy.MaxRate = this.MaxRate;
            copy.OamTimeout = this.OamTimeout;
            return copy;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }

        /// <summary>
        /// Create the corresponding SetOamRateRequest equivalent
        /// of the current response
        /// </summary>
        public SetOamRateRequest ToSetRequest() {
            // Builds a Set request from the values read, so rates can be read, edited and
            // committed back.
            SetOamRateRequest copy = new SetOamRateRequest();
            copy.MinRate = this.MinRate;
            copy.MaxRate = this.MaxRate;
            copy.OamTimeout = this.OamTimeout;
            return copy;
        }
    }
}
