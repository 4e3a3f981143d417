/*
 * Holds the device's reply to the TELBEZO get-policing request: the target port plus the policing
 * flag, CIR and two bucket sizes, all stored and packed by GetTelbezoPolicingResponseBase. It
 * reports message ID 270, the same as its request, and can be copied field by field or turned into
 * a SetTelbezoPolicingRequest so values read from a device can be written back.
 */
namespace Ixnedex.Host.Messages.Tip {
    public class GetTelbezoPolicingResponse : GetTelbezoPolicingResponseBase, Ixnedex.Host.MessageFramework.IMessageResponse, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, System.IEquatable<GetTelbezoPolicingResponse> {
        public GetTelbezoPolicingResponse() {
        }
        
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID {
            get {
                // Same ID 270 as the request; the descriptor registers both under that number.
                return 270;
            }
        }
        
        public bool Equals(GetTelbezoPolicingResponse other) {
            if ((other as object) == null) {
                return false;
            }
            return base.Equals(other);
        }
        
        /// <summary>
        /// No fields of its own, so layout and length come entirely from the base.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer) {
            base.Pack(writer);
        }
        
        public override void Unpack(System.IO.BinaryReader reader) {
            base.Unpack(reader);
        }
        
        public override int GetByteLength() {
            int size = base.GetByteLength();
            return size;
        }
        
        /// <summary>
        /// Each field goes through the property setters; PolicingEnabled is a bool and is assigned
        /// directly, while the port and rates go through Clone.
        /// </summary>
        public GetTelbezoPolicingResponse Clone() {
            GetTelbezoPolicingResponse retVal = new GetTelbezoPolicingResponse();
            retVal.TargetPort = ((Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)(this.TargetPort.Clone()));
            retVal.PolicingEnabled = this.PolicingEnabled;
            retVal.Cir = this.Cir.Clone();
            retVal.PoliceBucket = this.PoliceBucket.Clone();
            retVal.ExtraBucket = this.ExtraBucket.Clone();
            return retVal;
        }
        
        object System.ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        /// Used by GetTelbezoPolicingDescriptor's response converter; all five values carry over,
        /// so a get result can be replayed as a set.
        /// </summary>
        public SetTelbezoPolicingRequest ToSetRequest() {
            SetTelbezoPolicingRequest retVal = new SetTelbezoPolicingRequest();
            retVal.TargetPort = ((Ixnedex.Host.Messages.Tip.Structures.TelbezoOnuPortLabelBase)(this.TargetPort.Clone()));
            retVal.PolicingEnabled = this.PolicingEnabled;
            retVal.Cir = this.Cir.Clone();
            retVal.PoliceBucket = this.PoliceBucket.Clone();
            retVal.ExtraBucket = this.ExtraBucket.Clone();
            return retVal;
        }
    }
}
