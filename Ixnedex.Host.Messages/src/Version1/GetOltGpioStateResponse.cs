using OltCommunicationLib;
using System;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.MessageOutcomes;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1 {
    /// <summary>
    /// This message is used to query the state of selected OLT GPIO pins.
    /// </summary>
    public class GetOltGpioStateResponse : SetOltGpioStateRequestBase, IMessageResponse, ICloneable, IEquatable<GetOltGpioStateResponse> {
        
        /// <summary>
        /// Constructs a new instance of the GetOltGpioStateResponse class.
        /// </summary>
        public GetOltGpioStateResponse() {
        }
        
        ushort IMessagePart.MessageID {
            get {
                // Id 289 must equal the value on GetOltGpioStateRequest for the pair to match.
                return 289;
            }
        }
        
        public bool Equals(GetOltGpioStateResponse other) {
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
        public GetOltGpioStateResponse Clone() {
            // Purpose is the only field, so this copy is complete.
            GetOltGpioStateResponse copy = new GetOltGpioStateResponse();
            copy.Purpose = this.Purpose;
            return copy;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }

        /// <summary>
        /// Create the corresponding SetOltGpioStateRequest equivalent
        /// of the current response
        /// </summary>
        public SetOltGpioStateRequest ToSetRequest() {
            // The resulting Set request carries only Purpose, because that is all this response
            // holds.
            SetOltGpioStateRequest copy = new SetOltGpioStateRequest();
            copy.Purpose = this.Purpose;
            return copy;
        }
    }
}
