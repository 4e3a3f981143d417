/*
 * Defines the get request for the OLT bridging configuration, a message with no payload. It is
 * sent through an OltCommunication together with a fresh GetOltBridgingConfigurationResponse, and
 * its SendResult hands both back as their concrete types. The base class carries the empty wire
 * format; the derived class adds the message ID, the send overloads and cloning. Each Send
 * overload runs the matching TrySend and then ThrowErrorExceptions, while TrySend returns the
 * result without that step.
 */
namespace Ixnedex.Host.Messages.Version1 {
    using System;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    using System.IO;
    using OltCommunicationLib;
    
    
    public  class GetOltBridgingConfigurationRequestBase : PackableNotifyBase, IEquatable<GetOltBridgingConfigurationRequestBase> {
        
        public GetOltBridgingConfigurationRequestBase() {
        }
        
        /// <summary>
        /// With no fields to compare, any non-null instance counts as equal to any other.
        /// </summary>
        public bool Equals(GetOltBridgingConfigurationRequestBase other) {
            if ((other == null)) {
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// The request has no payload, so nothing is written or read and GetByteLength reports 0.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
        }
        
        public override void Unpack(BinaryReader reader) {
        }
        
        public virtual int GetByteLength() {
            int length = 0;
            return length;
        }
    }
    
    public  class GetOltBridgingConfigurationRequest : GetOltBridgingConfigurationRequestBase, IMessageRequest, IEquatable<GetOltBridgingConfigurationRequest>, ICloneable {
        
        public GetOltBridgingConfigurationRequest() {
        }
        
        /// <summary>
        /// GetOltBridgingConfigurationResponse returns the same ID from its own MessageID.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 79;
            }
        }

        /// <summary>
        /// Each send pairs this request with a new, empty response object of the expected type. The
        /// three overloads differ only in passing no timeout, a TimeSpan or a count of
        /// milliseconds.
        /// </summary>
        public SendResult TrySend(OltCommunication olt) {
            return new SendResult(olt.Send(this, new GetOltBridgingConfigurationResponse()));
        }

        /// <summary>
        /// Send turns any error held in the result into an exception through ThrowErrorExceptions.
        /// Callers who want to inspect a failure without an exception use TrySend instead.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            SendResult ret = TrySend(olt);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new GetOltBridgingConfigurationResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            SendResult ret = TrySend(olt, timeout);
            ret.ThrowErrorExceptions();
            return ret;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new GetOltBridgingConfigurationResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            SendResult ret = TrySend(olt, timeoutMs);
            ret.ThrowErrorExceptions();
            return ret;
        }
        
        public bool Equals(GetOltBridgingConfigurationRequest other) {
            if ((other == null)) {
                return false;
            }
            return base.Equals(other);
        }
        
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }
        
        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }
        
        public override int GetByteLength() {
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// There is nothing to copy, so a new default instance is an exact clone and compares equal
        /// to this one.
        /// </summary>
        public GetOltBridgingConfigurationRequest Clone() {
            GetOltBridgingConfigurationRequest newGetOltBridgingConfigurationRequest = new GetOltBridgingConfigurationRequest();
            return newGetOltBridgingConfigurationRequest;
        }
        
        object ICloneable.Clone() {
            return this.Clone();
        }
        
        public SetOltBridgingConfigurationResponse ToSetResponse() {
            SetOltBridgingConfigurationResponse toResponse = new SetOltBridgingConfigurationResponse();;
            return toResponse;
        }

        /// <summary>
        /// Wraps the framework result so Request and Response come back typed. The casts throw
        /// InvalidCastException if the base holds a non-null object of another type.
        /// </summary>
        public class SendResult : SendMessageResponse {
            
            internal SendResult(SendMessageResponse result) : 
                    base(result) {
            }
            
            public new GetOltBridgingConfigurationRequest Request {
                get {
                    return ((GetOltBridgingConfigurationRequest)(base.Request));
                }
            }
            
            public new GetOltBridgingConfigurationResponse Response {
                get {
                    return ((GetOltBridgingConfigurationResponse)(base.Response));
                }
            }
        }
    }
}
