using System;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
   public partial class GetAutonomousMessageControlRequest : GetAutonomousMessageControlRequestBase, IMessageRequest
   {
      public GetAutonomousMessageControlRequest() : base()
      {
      }

      #region IMessageRequest members

      /// <summary>
      /// Message ID 12 must match the response and descriptor for this message.
      /// </summary>
      ushort IMessagePart.MessageID { get { return 12; } }

      /// <summary>
      /// The Try variants return the result without throwing; the Send variants throw on error.
      /// </summary>
      public SendResult TrySend(OltCommunication olt)
      {
         // A fresh response object is passed in for the connection to fill with the reply.
         return new SendResult(olt.Send(this, new GetAutonomousMessageControlResponse()));
      }

      public SendResult Send(OltCommunication olt)
      {
         var ret = TrySend(olt);
         ret.ThrowErrorExceptions();
         return ret;
      }

      /// <summary>
      /// The overload with a timeout bounds how long to wait for the reply.
      /// </summary>
      public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
      {
         return new SendResult(olt.Send(this, new GetAutonomousMessageControlResponse(), timeout));
      }

      public SendResult Send(OltCommunication olt, TimeSpan timeout)
      {
         var ret = TrySend(olt, timeout);
         ret.ThrowErrorExceptions();
         return ret;
      }

      /// <summary>
      /// Same as the TimeSpan overload, with the timeout given in milliseconds.
      /// </summary>
      public SendResult TrySend(OltCommunication olt, int timeoutMs)
      {
         return new SendResult(olt.Send(this, new GetAutonomousMessageControlResponse(), timeoutMs));
      }

      public SendResult Send(OltCommunication olt, int timeoutMs)
      {
         var ret = TrySend(olt, timeoutMs);
         ret.ThrowErrorExceptions();
         return ret;
      }

      #endregion

      #region IEquatable members

      /// <summary>
      /// Indicates whether the current object is equal to another object
      /// of the same type.
      /// </summary>
      /// <param name="other">An object to compare with this object.</param>
      /// <returns>true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.</returns>
      public bool Equals(GetAutonomousMessageControlRequest other)
      {
         if (other == null)
            return false;
         return base.Equals(other);
      }

      #endregion

      #region IPackable members

      /// <summary>
      /// Packs message to binary writer.
      /// </summary>
      /// <param name="writer">To be packed into.</param>
      public override void Pack(BinaryWriter writer)
      {
         // The request has no fields of its own; packing and length come wholly from the base.
         base.Pack(writer);
      }

      /// <summary>
      /// Unpacks message from binary reader.
      /// </summary>
      /// <param name="reader">To be unpacked from.</param>
      public override void Unpack(BinaryReader reader)
      {
         base.Unpack(reader);
      }

      #endregion

      #region IHasByteLength members

      public override int GetByteLength()
      {
         Int32 len = base.GetByteLength();
         return len;
      }

      #endregion

      #region ICloneable members

      /// <summary>
      /// Creates a new deep clone of this object.
      /// </summary>
      /// <returns>The cloned object.</returns>
      public GetAutonomousMessageControlRequest Clone()
      {
         // With no fields to copy, a new instance is the full clone.
         GetAutonomousMessageControlRequest clone = new GetAutonomousMessageControlRequest();
         return clone;
      }

      /// <summary>
      /// Creates a new deep clone of this object.
      /// </summary>
      /// <returns>The cloned object.</returns>
      object ICloneable.Clone()
      {
         return this.Clone();
      }

      #endregion

      #region Converters

      /// <summary>
      /// Produces an empty set response, since the request holds no values to carry over.
      /// </summary>
      public SetAutonomousMessageControlResponse ToSetResponse()
      {
         SetAutonomousMessageControlResponse clone = new SetAutonomousMessageControlResponse();
         return clone;
      }

      #endregion

      #region SendResult

      /// <summary>
      /// A SendRawMessageResponse with typed Request and Response properties.
      /// </summary>
      public new class SendResult : SendMessageResponse
      {
         /// <summary>
         /// Initializes a new instance of the SendResult class from the results of a
         /// SendRawMessageResponse.</summary>
         /// <param name="result">Results from SendRawMessageResponse.</param>
         internal SendResult(SendMessageResponse result)
            : base(result)
         {
         }

         /// <summary>
         /// Gets the request object passed to Send().
         /// </summary>
         public new GetAutonomousMessageControlRequest Request
         {
            // The cast assumes the result came from sending this request type.
            get { return (GetAutonomousMessageControlRequest)base.Request; }
         }

         /// <summary>
         /// Gets the latest response from the OLT.
         /// </summary>
         public new GetAutonomousMessageControlResponse Response
         {
            // The cast assumes the reply was built as this response type, as TrySend does.
            get { return (GetAutonomousMessageControlResponse)base.Response; }
         }
      }

      #endregion

   }
}
