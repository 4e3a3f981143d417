/*
 * Builds, packs and sends message 0x23A, which carries a link MAC and an authentication result
 * code to the OLT. Each TrySend overload passes this request and a new empty
 * TelbezoOnuAuthenticationResultResponse to OltCommunication.Send, with no timeout, a TimeSpan or
 * a count of milliseconds, and wraps the outcome in SendResult. Each Send overload does the same
 * and then raises any error the result holds. SendResult also checks that a successful response
 * echoes the same Link. Pack, Unpack and GetByteLength share the field order Link, then Result.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Exceptions;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1 {
    /// <summary>
    /// Request that sends an ONU's TELBEZO authentication result for one link, packed as 6 bytes of MAC
    /// followed by 1 byte of result, 7 bytes in all.
    /// </summary>
    public class TelbezoOnuAuthenticationResultRequest : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<TelbezoOnuAuthenticationResultRequest> {

        #region Constructors

        public TelbezoOnuAuthenticationResultRequest() : base() {
			link = new MacAddress();
			result = TelbezoOnuAuthenticationResultCode.Success;
        }

        /// <summary>
        /// Runs this() first so the fields have defaults, then assigns through the setters, so a
        /// null link throws ArgumentNullException.
        /// </summary>
        public TelbezoOnuAuthenticationResultRequest(MacAddress link,TelbezoOnuAuthenticationResultCode result)
          : this() {
			Link = link;
			Result = result;
        }
        #endregion Constructors

        #region Properties

        /// <summary>
        ///Target link MAC
        ///<summary>

        ///<value>
        ///Property backed by field Link
        ///</value>
        [ReadOnly(false)]

		public MacAddress Link {
			get { return link; }
			set {
				// The == check comes first, so assigning the same value raises no PropertyChanged.
				if(value == this.Link) return;

				if(value == null) {
					throw new System.ArgumentNullException();
				}

				link = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
        }

        /// <summary>
        ///ONU TELBEZO authentication result
        ///<summary>

        ///<value>
        ///Property backed by field Result
        ///</value>
        [ReadOnly(false)]

		public TelbezoOnuAuthenticationResultCode Result {
			get { return result; }
			set {
				if(value == this.Result) return;


				result = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Result"));
			}
        }


        #endregion Properties

        #region Private Fields
        private MacAddress link;
		private TelbezoOnuAuthenticationResultCode result;

        #endregion Private Fields

        #region Interface Implementations

        /// <summary>
        /// An explicit implementation, reachable only through IMessagePart. It must equal the ID in
        /// TelbezoOnuAuthenticationResultDescriptor and in the response.
        /// </summary>
        ushort IMessagePart.MessageID {
            get {
                return 0x23A;
            }
        }

        #endregion Interface Implementations

        #region Methods
        #region Send Methods



        /// <summary>
        /// Can still throw: the SendResult constructor raises IDFieldMismatchException when a
        /// successful response has a different Link.
        /// </summary>
        public SendResult TrySend(OltCommunication olt) {
            return new SendResult(olt.Send(this, new TelbezoOnuAuthenticationResultResponse()));
        }

        /// <summary>
        /// Returns the result only when ThrowErrorExceptions does not throw.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            SendResult result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new TelbezoOnuAuthenticationResultResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            SendResult result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new TelbezoOnuAuthenticationResultResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            SendResult result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
        #endregion Send Methods

        /// <summary>
        /// Links are compared with MacAddress.Equals and results with the enum's Equals. Two null
        /// Links count as equal.
        /// </summary>
        public bool Equals(TelbezoOnuAuthenticationResultRequest other) {
            if(other == null)
                return false;


			if(Link != null) {
				if(!Link.Equals(other.Link)) {
					return false;
				}
			}
			else {
				if(other.Link != null) {
					return false;
				}
			}


			if(!Result.Equals(other.Result)) {
				return false;
			}
            return true;
        }

        #region Pack Method
        /// <summary>
        /// Writes the MAC bytes, then the result cast to one byte. Unpack reads them back in the
        /// same order.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            // Write all fields
			Link.Pack(writer);
			writer.Write((Byte)Result);
        }

        #endregion Pack Method

        #region Unpack Method
        public override void Unpack(BinaryReader reader) {

            // Unpack each field
			try {
				Link.Unpack(reader);
			}
			catch(Exception) {
				throw new MessageUnpackException("Link");
			}

			try {
				// The byte is cast straight to the enum, so a value with no named member is still
				// stored.
				Result = (TelbezoOnuAuthenticationResultCode)reader.ReadByte();
			}
			catch(Exception) {
				throw new MessageUnpackException("Result");
			}

        }
        #endregion Unpack Method

        #region GetByteLength Method
        /// <summary>
        /// 6 for the MAC plus 1 for the result gives 7. This must change along with Pack if a field
        /// is added.
        /// </summary>
        public virtual int GetByteLength() {
            Int32 size = 0;


			size += 6; //Link

			// Result length
			size += 1;


            return size;
        }

        #endregion GetByteLength Method

        public TelbezoOnuAuthenticationResultRequest Clone() {
            TelbezoOnuAuthenticationResultRequest newObj = new TelbezoOnuAuthenticationResultRequest();

			// Link.Clone() is used so the copy does not take this request's Link reference.
			newObj.Link = this.Link.Clone();
			newObj.Result = this.Result;
            return newObj;
        }
        object ICloneable.Clone() {
            return this.Clone();
        }
        #endregion Methods

        /// <summary>
        /// Adds typed Request and Response accessors over SendMessageResponse, plus the Link check
        /// done at construction.
        /// </summary>
        public class SendResult : SendMessageResponse {

            internal SendResult(SendMessageResponse result)
              : base(result) {
                // Checked only on success, so a failed send never reads Response. The exception
                // text starts with "ID field mismatch! Link value was" and then names both MACs.
                if(IsSuccess && !Request.Link.Equals(Response.Link)) {
                    throw new IDFieldMismatchException(System.String.Format("ID field mismatch! Link value was {0}, is now {1}",Request.Link, Response.Link));
                }
             }

            /// <summary>
            /// new hides the base properties. The casts rely on the base holding this request type
            /// and this response type, which the TrySend overloads supply.
            /// </summary>
            new public TelbezoOnuAuthenticationResultRequest Request {
              get {
                    return (TelbezoOnuAuthenticationResultRequest)base.Request;
              }
            }

            new public TelbezoOnuAuthenticationResultResponse Response {
                get {
                    return (TelbezoOnuAuthenticationResultResponse)base.Response;
                }
            }
        }
    }

}
