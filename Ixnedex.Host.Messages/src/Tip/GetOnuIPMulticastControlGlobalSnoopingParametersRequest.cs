/*
 * Requests an ONU's global IP multicast snooping parameters, identifies the ONU by its MAC
 * address, and uses message number 432. The Send and TrySend overloads hand this request plus an
 * empty response object to OltCommunication.Send and wrap the outcome in a SendResult, which
 * checks that the reply names the same ONU. Packing, unpacking, length and field equality all come
 * from the base type. This class adds cloning and conversion to the matching Set response.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
   public class GetOnuIPMulticastControlGlobalSnoopingParametersRequest : GetOnuIPMulticastControlGlobalSnoopingParametersRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuIPMulticastControlGlobalSnoopingParametersRequest> {

      public GetOnuIPMulticastControlGlobalSnoopingParametersRequest() {
      }

      public GetOnuIPMulticastControlGlobalSnoopingParametersRequest(MacAddress onu) : this() {
         this.Onu = onu;
      }

      /// <summary>
      /// Implemented explicitly, so the number is reachable only through IMessagePart.
      /// </summary>
      UInt16 IMessagePart.MessageID {
         get { return (UInt16) 432; }
      }

      #region Sending

      /// <summary>
      /// OltCommunication.Send receives the fresh response object to fill. TrySend returns failures
      /// inside the result, while each Send overload also calls ThrowErrorExceptions to raise them.
      /// </summary>
      public SendResult TrySend(OltCommunication olt) {
         return new SendResult(olt.Send(this, new GetOnuIPMulticastControlGlobalSnoopingParametersResponse()));
      }

      public SendResult Send(OltCommunication olt) {
         SendResult result = TrySend(olt);
         result.ThrowErrorExceptions();
         return result;
      }

      public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
         return new SendResult(olt.Send(this, new GetOnuIPMulticastControlGlobalSnoopingParametersResponse(), timeout));
      }

      public SendResult Send(OltCommunication olt, TimeSpan timeout) {
         SendResult result = TrySend(olt, timeout);
         result.ThrowErrorExceptions();
         return result;
      }

      public SendResult TrySend(OltCommunication olt, int timeoutMs) {
         return new SendResult(olt.Send(this, new GetOnuIPMulticastControlGlobalSnoopingParametersResponse(), timeoutMs));
      }

      public SendResult Send(OltCommunication olt, int timeoutMs) {
         SendResult result = TrySend(olt, timeoutMs);
         result.ThrowErrorExceptions();
         return result;
      }

      /// <summary>
      /// The check runs in the constructor, so even TrySend throws IDFieldMismatchException when a
      /// successful reply carries a different Onu than the request. Failed sends skip the check.
      /// </summary>
      public class SendResult : SendMessageResponse {
         internal SendResult(SendMessageResponse result) : base(result) {
            if (IsSuccess && !Request.Onu.Equals(Response.Onu)) {
               throw new IDFieldMismatchException(String.Format("ID field mismatch! " +
                  "Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
            }
         }

         /// <summary>
         /// Hides the base property behind a typed cast. The cast holds because every TrySend
         /// overload pairs this request with a response of the matching type.
         /// </summary>
         public new GetOnuIPMulticastControlGlobalSnoopingParametersRequest Request {
            get {
               return (GetOnuIPMulticastControlGlobalSnoopingParametersRequest) base.Request;
            }
         }

         public new GetOnuIPMulticastControlGlobalSnoopingParametersResponse Response {
            get {
               return (GetOnuIPMulticastControlGlobalSnoopingParametersResponse) base.Response;
            }
         }
      }

      #endregion

      #region Pack and Unpack

      /// <summary>
      /// The object cast makes the null test bypass any == overload; the field comparison is left
      /// to the base type.
      /// </summary>
      public bool Equals(GetOnuIPMulticastControlGlobalSnoopingParametersRequest other) {
         if ((object) other == null) return false;
         return base.Equals(other);
      }

      /// <summary>
      /// This class adds no fields, so pack, unpack and length simply delegate to the base.
      /// </summary>
      public override void Pack(System.IO.BinaryWriter writer) {
         base.Pack(writer);
      }

      public override void Unpack(System.IO.BinaryReader reader) {
         base.Unpack(reader);
      }

      public override int GetByteLength() {
         int length = base.GetByteLength();
         return length;
      }

      #endregion

      /// <summary>
      /// Onu is copied through its Clone method rather than by assigning the same reference.
      /// </summary>
      public GetOnuIPMulticastControlGlobalSnoopingParametersRequest Clone() {
         GetOnuIPMulticastControlGlobalSnoopingParametersRequest clone = new GetOnuIPMulticastControlGlobalSnoopingParametersRequest();
         clone.Onu = this.Onu.Clone();
         return clone;
      }

      object ICloneable.Clone() {
         return Clone();
      }

      /// <summary>
      /// Only the ID field moves over: the Set response gets a cloned Onu and nothing else.
      /// </summary>
      public SetOnuIPMulticastControlGlobalSnoopingParametersResponse ToSetResponse() {
         SetOnuIPMulticastControlGlobalSnoopingParametersResponse response = new SetOnuIPMulticastControlGlobalSnoopingParametersResponse();
         response.Onu = this.Onu.Clone();
         return response;
      }
   }
}
