/*
 * Wraps a DBA get request for a single ONU, identified by its MAC address, and sends it over an
 * OLT connection as message 226. Each TrySend overload hands the connection this request plus an
 * empty GetTelbezoDbaResponse to fill, then wraps the outcome in SendResult, whose constructor
 * checks that a successful reply echoes the same TargetMac. Each Send overload does the same and
 * then calls ThrowErrorExceptions, so errors surface as exceptions instead of a result the caller
 * must inspect.
 */
namespace Ixnedex.Host.Messages.Tip {
    public class GetTelbezoDbaRequest : GetTelbezoDbaRequestBase, Ixnedex.Host.MessageFramework.IMessageRequest, Ixnedex.Host.MessageFramework.IMessagePart, Ixnedex.Host.MessageFramework.IBytePackable, Utilities.IPackable, Utilities.IHasByteLength, System.ICloneable, System.IEquatable<GetTelbezoDbaRequest> {
        public GetTelbezoDbaRequest() {
        }
        /// <summary>
        /// Runs the parameterless constructor first, so base defaults exist before TargetMac is
        /// assigned through its property.
        /// </summary>
        public GetTelbezoDbaRequest(Utilities.MacAddress targetMac) : 
                this() {
            this.TargetMac = targetMac;
        }
        
        /// <summary>
        /// Implemented explicitly, so the framework reads the ID through IMessagePart and it does
        /// not appear on the public type.
        /// </summary>
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID {
            get {
                return 226;
            }
        }
        
        /// <summary>
        /// TrySend can still throw: the SendResult constructor raises IDFieldMismatchException when
        /// a successful reply carries a different TargetMac.
        /// </summary>
        public GetTelbezoDbaRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt) {
            return new GetTelbezoDbaRequest.SendResult(olt.Send(this, new GetTelbezoDbaResponse()));
        }
        
        /// <summary>
        /// Same exchange as TrySend, then any error recorded in the result is raised as an
        /// exception before the result is returned.
        /// </summary>
        public GetTelbezoDbaRequest.SendResult Send(OltCommunicationLib.OltCommunication olt) {
            GetTelbezoDbaRequest.SendResult r = this.TrySend(olt);
            r.ThrowErrorExceptions();
            return r;
        }
        
        /// <summary>
        /// Same as TrySend(olt), with the timeout handed to the connection as a TimeSpan; the int
        /// overload below takes it in milliseconds.
        /// </summary>
        public GetTelbezoDbaRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            return new GetTelbezoDbaRequest.SendResult(olt.Send(this, new GetTelbezoDbaResponse(), timeout));
        }
        
        public GetTelbezoDbaRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, System.TimeSpan timeout) {
            GetTelbezoDbaRequest.SendResult r = this.TrySend(olt, timeout);
            r.ThrowErrorExceptions();
            return r;
        }
        
        public GetTelbezoDbaRequest.SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            return new GetTelbezoDbaRequest.SendResult(olt.Send(this, new GetTelbezoDbaResponse(), timeoutMs));
        }
        
        public GetTelbezoDbaRequest.SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs) {
            GetTelbezoDbaRequest.SendResult r = this.TrySend(olt, timeoutMs);
            r.ThrowErrorExceptions();
            return r;
        }
        
        public bool Equals(GetTelbezoDbaRequest other) {
            // Casting to object makes this a plain reference null check that ignores any ==
            // overload; all field comparison is left to the base Equals.
            if ((other as object) == null) {
                return false;
            }
            return base.Equals(other);
        }
        
        /// <summary>
        /// The request adds no fields of its own, so packing, unpacking and byte length all come
        /// from the base.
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
        /// The copy takes TargetMac through its Clone instead of being handed the same reference.
        /// </summary>
        public GetTelbezoDbaRequest Clone() {
            GetTelbezoDbaRequest retVal = new GetTelbezoDbaRequest();
            retVal.TargetMac = this.TargetMac.Clone();
            return retVal;
        }
        
        object System.ICloneable.Clone() {
            return this.Clone();
        }
        
        /// <summary>
        /// Builds the set response that answers a set for the same ONU; only the ID field TargetMac
        /// carries over.
        /// </summary>
        public SetTelbezoDbaResponse ToSetResponse() {
            SetTelbezoDbaResponse retVal = new SetTelbezoDbaResponse();
            retVal.TargetMac = this.TargetMac.Clone();
            return retVal;
        }
        
        public class SendResult : OltCommunicationLib.SendMessageResponse {
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : 
                    base(result) {
                // Only successful exchanges are compared; an unsuccessful result is returned
                // without this check.
                if ((this.IsSuccess && (!this.Request.TargetMac.Equals(this.Response.TargetMac)))) {
                    throw new Ixnedex.Host.MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! TargetMac value was {0}, is now {1}", this.Request.TargetMac, this.Response.TargetMac));
                }
            }
            
            /// <summary>
            /// Casts assume the reply object is a GetTelbezoDbaResponse, as TrySend supplies.
            /// </summary>
            public new GetTelbezoDbaRequest Request {
                get {
                    return ((GetTelbezoDbaRequest)((object)base.Request));
                }
            }
            
            /// <summary>
            /// Typed view of the reply object the connection filled; see the cast note on Request.
            /// </summary>
            public new GetTelbezoDbaResponse Response {
                get {
                    return ((GetTelbezoDbaResponse)((object)base.Response));
                }
            }
        }
    }
}
