#region using

using System;
using System.IO;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

#endregion

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// This base class holds the single wire field, the link MAC, together with its packing. The
    /// request class adds the message ID and the send methods.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506")]
    public class GetLinkEncryptionDataRequestBase : PackableNotifyBase, IEquatable<GetLinkEncryptionDataRequestBase> {
        #region Private member variables

        private MacAddress linkMac;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="GetLinkEncryptionDataRequestBase"/> class.
        /// </summary>
        public GetLinkEncryptionDataRequestBase()
        {
            // LinkMac starts as a fresh, non-null address so that Pack, Unpack and Equals can call
            // it without checking.
            this.linkMac = new MacAddress();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetLinkEncryptionDataRequestBase"/> class.
        /// </summary>
        /// <param name="linkMac">Mac address</param>
        public GetLinkEncryptionDataRequestBase(MacAddress linkMac)
            : this()
        {
            // Assigning through the property means a null argument throws ArgumentNullException
            // instead of being stored.
            this.LinkMac = linkMac;
        }
        #endregion

        #region  Properties

        /// <summary>
        /// Gets or sets the link MAC value.
        /// </summary>
        /// <value>The link MAC.</value>
        public MacAddress LinkMac {
            get {
                return this.linkMac;
            }
            set {
                // The early return keeps PropertyChanged from firing when the same value is
                // assigned again. The null check follows, and linkMac is never null, so a null
                // value always throws.
                if (value == this.LinkMac) return;
                if (value == null) throw new ArgumentNullException();
                this.linkMac = value;
                this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkMac"));
            }
        }
        #endregion

        #region IEquatable<GetLinkEncryptionDataRequestBase> Members

        /// <summary>
        /// Determines whether the specified <see cref="System.Object"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(GetLinkEncryptionDataRequestBase other) {
            if (other == null) return false;
            // LinkMac is never null on either side, so it can be compared directly.
            return LinkMac.Equals(other.LinkMac);
        }
        #endregion


        #region Pack/Unpack
        /// <summary>
        /// Packs the to byte array.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer) {
            LinkMac.Pack(writer);
        }

        /// <summary>
        /// Pass a byte array to unpack the raw byte values into the appropriate 
        /// members for this instance.
        /// </summary>
        /// <param name="reader">The reader. A MessageUnpackException naming the field 
        /// is thrown if a value cannot be read. </param>
        public override void Unpack(BinaryReader reader) {
            // The MAC is unpacked into the existing instance, and any failure is reported under
            // the name "LinkMac".
            try { LinkMac.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("LinkMac"); }
        }

        /// <summary>
        /// Gets the byte length of the packed message.
        /// </summary>
        /// <returns>The length</returns>
        public virtual int GetByteLength() {
            int length = 0;
            // Six bytes are counted for the packed MAC address. This must stay in step with what
            // LinkMac.Pack writes.
            length += 6; // MAC Address

            return length;
        }
        #endregion

    }


    /// <summary>
    /// This is the sendable request. The response is expected to echo the same LinkMac, and
    /// SendResult checks that.
    /// </summary>
    public class GetLinkEncryptionDataRequest : GetLinkEncryptionDataRequestBase, IMessageRequest, ICloneable, IEquatable<GetLinkEncryptionDataRequest> {
        public GetLinkEncryptionDataRequest() : base() { }
        public GetLinkEncryptionDataRequest(Utilities.MacAddress linkMac)
            : base(linkMac) { }

        /// <summary>
        /// The actual message ID as used on the wire
        /// </summary>
        ushort IMessagePart.MessageID { get { return 653; } }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034", Justification = "This type is meant to mimic sort-of a delegate.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1020", Justification = "Not for general use.")]
        public class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result)
                : base(result) { 
                
                // A successful response carrying a different MAC is rejected here, in the
                // constructor. Because of this, even TrySend can throw IDFieldMismatchException.
                if (IsSuccess && !Request.LinkMac.Equals(Response.LinkMac))  {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! LinkMac value was {0}, is now {1}",
                        Request.LinkMac,
                        Response.LinkMac));
                }
            }
            public new GetLinkEncryptionDataRequest Request {
                get {
                    // These casts depend on the request and response types that TrySend passes to
                    // olt.Send.
                    return (GetLinkEncryptionDataRequest)base.Request;
                }
            }

            public new GetLinkEncryptionDataResponse Response {
                get {
                    return (GetLinkEncryptionDataResponse)base.Response;
                }
            }

        }

        public SendResult TrySend(OltCommunication olt) {
            // A new, empty response object is supplied for each send for the reply to be unpacked
            // into.
            return new SendResult(olt.Send(this, new GetLinkEncryptionDataResponse()));
        }

        public SendResult Send(OltCommunication olt) {
            // This is TrySend followed by ThrowErrorExceptions. The timeout overloads below follow
            // the same pattern.
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }


        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new GetLinkEncryptionDataResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new GetLinkEncryptionDataResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


        #region IEquatable<GetLinkEncryptionDataRequest> Members

        public bool Equals(GetLinkEncryptionDataRequest other) {
            if (other == null) return false;
            // The request adds no fields of its own, so equality comes down to the base comparison
            // of LinkMac.
            return base.Equals(other);
        }

        #endregion

        /// <summary>
        /// Packs the to byte array.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }

        /// <summary>
        /// Pass a byte array to unpack the raw byte values into the appropriate 
        /// members for this instance.
        /// </summary>
        /// <param name="reader">The reader. A MessageUnpackException naming the field 
        /// is thrown if a value cannot be read. </param>
        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }

        /// <summary>
        /// Gets the length of the byte.
        /// </summary>
        /// <returns></returns>
        public override int GetByteLength() {
            // The request adds no bytes, so its length is the base length of 6.
            int length = base.GetByteLength();

            return length;
        }

        #region ICloneable Members

        /// <summary>
        /// Clone() Clones this instance of the GetLinkEncryptionDataRequest object.
        /// </summary>
        /// <returns>New copy of the GetLinkEncryptionDataRequest object with the same values as the original</returns>
        public GetLinkEncryptionDataRequest Clone() {
            GetLinkEncryptionDataRequest newObj = new GetLinkEncryptionDataRequest();
            // The MAC is cloned so that the copy and the original do not share one address
            // instance.
            newObj.LinkMac = this.LinkMac.Clone();
            return newObj;
        }


        object ICloneable.Clone() {
            return this.Clone();
        }


        #endregion

        public SetLinkEncryptionDataResponse ToSetResponse() {
            SetLinkEncryptionDataResponse response = new SetLinkEncryptionDataResponse();
            // The MAC is cloned so that the new response object does not share its address
            // instance with this request.
            response.LinkMac = this.LinkMac.Clone();
            return response;
        }



    }
}
