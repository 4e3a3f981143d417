using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
   /// <summary>
   /// Request with message ID 137 that reads an ONU's IGMP snooping parameters. It adds no fields
   /// to its base.
   /// </summary>
   public class GetOnuIgmpSnoopingParametersRequest : GetOnuIgmpSnoopingParametersRequestBase, MessageFramework.IMessageRequest, IEquatable<GetOnuIgmpSnoopingParametersRequest>
   {
      /// <summary>
      /// Default constructor, performs all member default assignments.
      /// </summary>
      public GetOnuIgmpSnoopingParametersRequest()
      {
      }

      /// <summary>
      /// Initializes all members with the provided values.
      /// </summary>
      /// <remarks>Any params missing from the call will have their default values assigned.</remarks>
      /// <param name="onu">Initial value for the Onu field.</param>
      public GetOnuIgmpSnoopingParametersRequest(MacAddress onu)
         : this()
      {
         Onu = onu;
      }

      /// <summary>
      /// Communication specific message Id.
      /// </summary>
      ushort MessageFramework.IMessagePart.MessageID
      {
         // This ID is what identifies the message on the wire, so it must not collide with any
         // other message's ID.
         get { return 137; }
      }

      /// <summary>
      /// Convenience function which identifies the individual parts of the send results from the request.
      /// </summary>
      /// <param name="olt">The OLT to use to communicate with the hardware.</param>
      /// <returns>Results of the send operation.</returns>
      public SendResult TrySend(OltCommunication olt)
      {
         // A fresh response instance is passed in for the reply to be unpacked into. SendResult
         // then checks that the reply is for the same ONU.
         return new SendResult(olt.Send(this, new GetOnuIgmpSnoopingParametersResponse()));
      }

      /// <summary>
      /// Convenience function which identifies the individual parts of the send results from the request.
      /// </summary>
      /// <param name="olt">The OLT to use to communicate with the hardware.</param>
      /// <returns>Results of the send operation.</returns>
      public SendResult Send(OltCommunication olt)
      {
         var result = TrySend(olt);
         // Send is the same as TrySend except that any error recorded in the result is thrown.
         result.ThrowErrorExceptions();

         return result;
      }

      /// <summary>
      /// Convenience function which identifies the individual parts of the send results from the request.
      /// </summary>
      /// <param name="olt">The OLT to use to communicate with the hardware.</param>
      /// <param name="timeout">How long to wait for the response before considering the transaction a failure</param>
      /// <returns>Results of the send operation.</returns>
      public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
      {
         return new SendResult(olt.Send(this, new GetOnuIgmpSnoopingParametersResponse(), timeout));
      }

      /// <summary>
      /// Convenience function which identifies the individual parts of the send results from the request.
      /// </summary>
      /// <param name="olt">The OLT to use to communicate with the hardware.</param>
      /// <param name="timeout">How long to wait for the response before considering the transaction a failure</param>
      /// <returns>Results of the send operation.</returns>
      public SendResult Send(OltCommunication olt, TimeSpan timeout)
      {
         var result = TrySend(olt, timeout);
         result.ThrowErrorExceptions();

         return result;
      }

      /// <summary>
      /// Convenience function which identifies the individual parts of the send results from the request.
      /// </summary>
      /// <param name="olt">The OLT to use to communicate with the hardware.</param>
      /// <param name="timeoutMs">How long to wait for the response before considering the transaction a failure (as they message being transmitted to the remote host)</param>
      /// <returns>Results of the send operation.</returns>
      public SendResult TrySend(OltCommunication olt, int timeoutMs)
      {
         // This overload takes the timeout as a number of milliseconds instead of a TimeSpan.
         return new SendResult(olt.Send(this, new GetOnuIgmpSnoopingParametersResponse(), timeoutMs));
      }

      /// <summary>
      /// Convenience function which identifies the individual parts of the send results from the request.
      /// </summary>
      /// <param name="olt">The OLT to use to communicate with the hardware.</param>
      /// <param name="timeoutMs">How long to wait for the response before considering the transaction a failure (as they message being transmitted to the remote host)</param>
      /// <returns>Results of the send operation.</returns>
      public SendResult Send(OltCommunication olt, int timeoutMs)
      {
         var result = TrySend(olt, timeoutMs);
         result.ThrowErrorExceptions();

         return result;
      }

      /// <summary>
      /// Checks the equality of all fields
      /// </summary>
      /// <param name="other">Instance to compare to</param>
      /// <returns>True if all fields are considered equal.</returns>
      public bool Equals(GetOnuIgmpSnoopingParametersRequest other)
      {
         if (other == null) return false;
         return base.Equals(other);
      }

      public override void Pack(BinaryWriter writer)
      {
         base.Pack(writer);
      }

      /// <summary>
      /// Performs the unpack action on the fields which belong to this
      /// descriptor class and those of it's parents.
      /// </summary>
      /// <remarks>This method requires that the stream reader be correctly
      /// oriented such that the bytes in the stream which belong to the
      /// fields of this class and it's parents are pointed to by the stream reader</remarks>
      /// <param name="reader">The stream to read bytes from</param>
      public override void Unpack(BinaryReader reader)
      {
         base.Unpack(reader);
      }

      public override int GetByteLength()
      {
         int length = base.GetByteLength();
         return length;
      }

      /// <summary>
      /// Clones this instance.
      /// </summary>
      /// <returns>A copy of the current instance</returns>
      public GetOnuIgmpSnoopingParametersRequest Clone()
      {
         var copy = new GetOnuIgmpSnoopingParametersRequest();
         // The MAC is cloned so the copy does not share it with the original.
         copy.Onu = Onu.Clone();
         return copy;
      }

      /// <summary>
      /// Clones this instance.
      /// </summary>
      /// <returns>A copy of the current instance</returns>
      object ICloneable.Clone()
      {
         return Clone();
      }

      /// <summary>
      /// Creates a "Set" message which will work with the same
      /// instance of a "SendResult" from this request.
      /// </summary>
      /// <returns>The message instance.</returns>
      public SetOnuIgmpSnoopingParametersResponse ToSetResponse()
      {
         // Only Onu is copied. The other parameters of the Set response keep their default values
         // until the caller fills them in.
         var ret = new SetOnuIgmpSnoopingParametersResponse();
         ret.Onu = Onu.Clone();
         return ret;
      }

      /// <summary>
      /// Groups all of the components of a GetOnuIgmpSnoopingParametersRequest send operation together.
      /// </summary>
      public class SendResult : SendMessageResponse
      {
         /// <param name="result">Copied values used to initialize.</param>
         internal SendResult(SendMessageResponse result)
            : base(result)
         {
            // A failed transaction has no reliable response, so the ONU check is skipped for it.
            if (!IsSuccess) return;

            // A successful reply for a different ONU throws here, while the SendResult is being
            // constructed, so the caller never receives a result from a mismatched reply.
            if (!Request.Onu.Equals(Response.Onu))
            {
               throw new MessageFramework.IDFieldMismatchException(string.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
            }
         }

         /// <summary>
         /// Returns the request instance that was sent.
         /// </summary>
         public new GetOnuIgmpSnoopingParametersRequest Request { get { return (GetOnuIgmpSnoopingParametersRequest) base.Request; } }

         /// <summary>
         /// Returns the response received from the asserted request.
         /// </summary>
         public new GetOnuIgmpSnoopingParametersResponse Response { get { return (GetOnuIgmpSnoopingParametersResponse) base.Response; } }
      }
   }
}
