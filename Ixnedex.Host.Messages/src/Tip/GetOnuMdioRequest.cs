/*
 * Reads one MDIO register on an ONU port, keyed by Port and Reg, using message number 98. TrySend
 * passes this request and an empty GetOnuMdioResponse to OltCommunication.Send and wraps the
 * outcome in SendResult. On success, SendResult requires the reply to echo both Port and Reg. Send
 * additionally throws any reported error. ToSetResponse backs the request converter of
 * GetOnuMdioDescriptor.
 */
using System;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip {
   public class GetOnuMdioRequest : GetOnuMdioRequestBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuMdioRequest> {

      public GetOnuMdioRequest() {
      }

      /// <summary>
      /// Sets both ID fields; Port is stored as given, not cloned.
      /// </summary>
      public GetOnuMdioRequest(PortLabel port, UInt16 reg) : this() {
         this.Port = port;
         this.Reg = reg;
      }

      UInt16 IMessagePart.MessageID {
         get { return (UInt16) 98; }
      }

      #region Sending

      public SendResult TrySend(OltCommunication olt) {
         return new SendResult(olt.Send(this, new GetOnuMdioResponse()));
      }

      public SendResult Send(OltCommunication olt) {
         SendResult result = TrySend(olt);
         result.ThrowErrorExceptions();
         return result;
      }

      public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
         return new SendResult(olt.Send(this, new GetOnuMdioResponse(), timeout));
      }

      public SendResult Send(OltCommunication olt, TimeSpan timeout) {
         SendResult result = TrySend(olt, timeout);
         result.ThrowErrorExceptions();
         return result;
      }

      public SendResult TrySend(OltCommunication olt, int timeoutMs) {
         return new SendResult(olt.Send(this, new GetOnuMdioResponse(), timeoutMs));
      }

      public SendResult Send(OltCommunication olt, int timeoutMs) {
         SendResult result = TrySend(olt, timeoutMs);
         result.ThrowErrorExceptions();
         return result;
      }

      /// <summary>
      /// Port is compared before Reg, so when both differ the exception reports Port. The checks
      /// run only when IsSuccess is true, and they run in the constructor, so TrySend can throw
      /// them too.
      /// </summary>
      public class SendResult : SendMessageResponse {
         internal SendResult(SendMessageResponse result) : base(result) {
            if (IsSuccess) {
               if (!Request.Port.Equals(Response.Port)) {
                  throw new IDFieldMismatchException(String.Format("ID field mismatch! " +
                     "Port value was {0}, is now {1}", Request.Port, Response.Port));
               }
               if (!Request.Reg.Equals(Response.Reg)) {
                  throw new IDFieldMismatchException(String.Format("ID field mismatch! " +
                     "Reg value was {0}, is now {1}", Request.Reg, Response.Reg));
               }
            }
         }

         /// <summary>
         /// The casts are valid because each TrySend overload pairs this request with a
         /// GetOnuMdioResponse.
         /// </summary>
         public new GetOnuMdioRequest Request {
            get {
               return (GetOnuMdioRequest) base.Request;
            }
         }

         public new GetOnuMdioResponse Response {
            get {
               return (GetOnuMdioResponse) base.Response;
            }
         }
      }

      #endregion

      #region Pack and Unpack

      /// <summary>
      /// The null test goes through an object cast to avoid any operator overload; the field
      /// comparison is left to the base type.
      /// </summary>
      public bool Equals(GetOnuMdioRequest other) {
         if ((object) other == null) return false;
         return base.Equals(other);
      }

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
      /// Port goes through its Clone method, while Reg, a UInt16, is copied by value.
      /// </summary>
      public GetOnuMdioRequest Clone() {
         GetOnuMdioRequest clone = new GetOnuMdioRequest();
         clone.Port = this.Port.Clone();
         clone.Reg = this.Reg;
         return clone;
      }

      object ICloneable.Clone() {
         return Clone();
      }

      /// <summary>
      /// Builds a SetOnuMdioResponse that holds only Port and Reg; Mask and Val are left at their
      /// defaults.
      /// </summary>
      public SetOnuMdioResponse ToSetResponse() {
         SetOnuMdioResponse response = new SetOnuMdioResponse();
         response.Port = this.Port.Clone();
         response.Reg = this.Reg;
         return response;
      }
   }
}
