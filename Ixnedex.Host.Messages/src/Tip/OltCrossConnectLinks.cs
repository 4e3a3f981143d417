/*
 * Defines the cross-connect message types, each keyed by a target link MAC address.
 * AddLinkCrossConnectResponseBase carries the single TargetLink field with its packing and length.
 * GetLinkCrossConnectRequest (message 63) derives from it, so the request shares that one 6-byte
 * body. The request's TrySend and Send overloads send with a fresh GetLinkCrossConnectResponse and
 * wrap the reply in SendResult, which checks that TargetLink came back unchanged; Send also raises
 * errors. AddLinkCrossConnectRequestBase carries the two-link body: TargetLink followed by
 * CrossConnected.
 */
using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Fields from GetLinkCrossConnectResponse,AddLinkCrossConnectResponse,DeleteLinkCrossConnectResponse
    /// </summary>
    public class AddLinkCrossConnectResponseBase : PackableNotifyBase, IEquatable<AddLinkCrossConnectResponseBase> {
        /// <summary>
        /// Allocated in the constructor and kept non-null by the setter, so Pack and Unpack use it
        /// without checks.
        /// </summary>
        private MacAddress targetLink;

        public AddLinkCrossConnectResponseBase() {
            this.targetLink = new MacAddress();
        }

        public AddLinkCrossConnectResponseBase(MacAddress targetLink) : this() {
            this.TargetLink = targetLink;
        }

         /// <summary>
         /// Target Link
         /// </summary>
        public MacAddress TargetLink {
            get { return targetLink; }
            set {
                // An equal value returns early without notifying. Null is rejected only after that
                // check.
                if (value == this.TargetLink) return;
                if (value == null) throw new ArgumentNullException();
                targetLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
            }
        }

        public bool Equals(AddLinkCrossConnectResponseBase other) {
            if (other == null) return false;

            // Equality depends on TargetLink alone. The derived request's Equals relies on this.
            return TargetLink.Equals(other.TargetLink);
        }        

        public override void Pack(BinaryWriter writer) {

            TargetLink.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            // A read failure is reported as a MessageUnpackException naming TargetLink, and the
            // original exception is not kept.
            try { TargetLink.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("TargetLink"); }
        }

        /// <summary>
        /// Virtual so a derived message can build on the 6 bytes counted here for TargetLink.
        /// </summary>
        public virtual int GetByteLength() {
            int length = 0;
            length += 6;
            return length;
        }
    }

    /// <summary>
    /// Get the list of cross connect links
    /// </summary>
    public class GetLinkCrossConnectRequest : AddLinkCrossConnectResponseBase, IMessageRequest, ICloneable, IEquatable<GetLinkCrossConnectRequest> {
        /// <summary>
        /// The base constructor has already allocated an empty TargetLink.
        /// </summary>
        public GetLinkCrossConnectRequest() {
        }

        public GetLinkCrossConnectRequest(MacAddress targetLink) : this() {
            this.TargetLink = targetLink;
        }


        ushort IMessagePart.MessageID {
            // Message number 63.
            get { return 63; }
        }

        /// <summary>
        /// Sends the request and returns a SendResult with the response and error information
        /// </summary>        
        public GetLinkCrossConnectRequest.SendResult TrySend(OltCommunication olt) {
            return new GetLinkCrossConnectRequest.SendResult(olt.Send(this, new GetLinkCrossConnectResponse()));
        }

        /// <summary>
        /// Sends the request and returns the response
        /// </summary>
        public GetLinkCrossConnectRequest.SendResult Send(OltCommunication olt) {
            GetLinkCrossConnectRequest.SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the request and returns a SendResult with the response and error information
        /// </summary>        
        public GetLinkCrossConnectRequest.SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new GetLinkCrossConnectRequest.SendResult(olt.Send(this, new GetLinkCrossConnectResponse(), timeout));
        }

        /// <summary>
        /// Sends the request and returns the response
        /// </summary>
        public GetLinkCrossConnectRequest.SendResult Send(OltCommunication olt, TimeSpan timeout) {
            GetLinkCrossConnectRequest.SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends the request and returns a SendResult with the response and error information
        /// </summary>        
        public GetLinkCrossConnectRequest.SendResult TrySend(OltCommunication olt, Int32 timeoutMs) {
            return new GetLinkCrossConnectRequest.SendResult(olt.Send(this, new GetLinkCrossConnectResponse(), timeoutMs));
        }

        /// <summary>
        /// Sends the request and returns the response
        /// </summary>
        public GetLinkCrossConnectRequest.SendResult Send(OltCommunication olt, Int32 timeoutMs) {
            GetLinkCrossConnectRequest.SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        public bool Equals(GetLinkCrossConnectRequest other) {
            if (other == null) return false;

            // Delegates to the base comparison, so two requests are equal when their TargetLink
            // values are.
            return base.Equals(other);
        }        

        public override void Pack(BinaryWriter writer) {

            // Adds no fields of its own. The body is the inherited TargetLink.
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }

        public override int GetByteLength() {
            // Stays at the base 6 bytes, since Pack writes nothing beyond the base fields.
            int length = base.GetByteLength();
            return length;
        }

        public GetLinkCrossConnectRequest Clone() {
            GetLinkCrossConnectRequest newObj = new GetLinkCrossConnectRequest();

            // Cloned because Unpack writes into the existing MacAddress. A shared instance would
            // let unpacking one object change the other.
            newObj.TargetLink = this.TargetLink.Clone();
            return newObj;
        }
        
        object ICloneable.Clone() { return this.Clone(); }

        /// <summary>
        /// Holds the results of sending a request, including what data the response contained
        /// </summary>
        public class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result)
                : base(result) {

                    // Throws when a successful reply names a different TargetLink from the one
                    // sent. This happens inside TrySend as well as Send.
                    if (this.IsSuccess && !this.Request.TargetLink.Equals(this.Response.TargetLink))
                        throw new IDFieldMismatchException(String.Format("ID field mismatch! TargetLink value was {0}, is now {1}",
                            this.Request.TargetLink, this.Response.TargetLink));
            }

            /// <summary>
            /// The request that was sent to the OLT
            /// </summary>
            public new GetLinkCrossConnectRequest Request {
                get { return (GetLinkCrossConnectRequest) base.Request; }
            }

            /// <summary>
            /// Return value from the OLT, or null if none was given
            /// </summary>        
            public new GetLinkCrossConnectResponse Response {
                get { return (GetLinkCrossConnectResponse) base.Response; }
            }
        }    
        
        /// <summary>
        /// Only TargetLink is carried over, as a clone rather than the same MacAddress instance.
        /// </summary>
        public AddLinkCrossConnectResponse ToAddResponse() {
            AddLinkCrossConnectResponse newObj = new AddLinkCrossConnectResponse();

            newObj.TargetLink = this.TargetLink.Clone();
            return newObj;
        }

        /// <summary>
        /// Same as ToAddResponse, but builds the delete response type.
        /// </summary>
        public DeleteLinkCrossConnectResponse ToDeleteResponse() {
            DeleteLinkCrossConnectResponse newObj = new DeleteLinkCrossConnectResponse();

            newObj.TargetLink = this.TargetLink.Clone();
            return newObj;
        }
    }

    /// <summary>
    /// Fields from AddLinkCrossConnectRequest,DeleteLinkCrossConnectRequest
    /// </summary>
    public class AddLinkCrossConnectRequestBase : PackableNotifyBase, IEquatable<AddLinkCrossConnectRequestBase> {
        /// <summary>
        /// Both this field and crossConnected are allocated in the constructor and kept non-null by
        /// their setters.
        /// </summary>
        private MacAddress targetLink;

        private MacAddress crossConnected;

        public AddLinkCrossConnectRequestBase() {
            this.targetLink = new MacAddress();
            this.crossConnected = new MacAddress();
        }

        /// <summary>
        /// Goes through the setters, so a null argument throws ArgumentNullException and each
        /// changed value raises PropertyChanged.
        /// </summary>
        public AddLinkCrossConnectRequestBase(MacAddress targetLink, MacAddress crossConnected) : this() {
            this.TargetLink = targetLink;
            this.CrossConnected = crossConnected;
        }

        /// <summary>
        /// Target Link
        /// </summary>
        public MacAddress TargetLink {
            get { return targetLink; }
            set {
                if (value == this.TargetLink) return;
                if (value == null) throw new ArgumentNullException();
                targetLink = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetLink"));
            }
        }

        /// <summary>
        /// Link that we are going to connect to this other link
        /// </summary>
        public MacAddress CrossConnected {
            get { return crossConnected; }
            set {
                if (value == this.CrossConnected) return;
                if (value == null) throw new ArgumentNullException();
                crossConnected = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CrossConnected"));
            }
        }

        public bool Equals(AddLinkCrossConnectRequestBase other) {
            if (other == null) return false;

            // Fields are compared position by position, so swapping TargetLink and CrossConnected
            // gives an unequal value.
            return TargetLink.Equals(other.TargetLink) &&
                    CrossConnected.Equals(other.CrossConnected);
        }        

        public override void Pack(BinaryWriter writer) {

            // TargetLink is written before CrossConnected, and Unpack reads them in that same
            // order.
            TargetLink.Pack(writer);
            CrossConnected.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            try { TargetLink.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("TargetLink"); }
            // Each field has its own try so the exception names the one that failed. If
            // CrossConnected fails, TargetLink has already been overwritten.
            try { CrossConnected.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("CrossConnected"); }
        }

        public virtual int GetByteLength() {
            int length = 0;
            length += 6;
            // Two 6-byte link addresses make 12 bytes.
            length += 6;
            return length;
        }
    }
}
